/*
 * Keeps one Flurry analytics session open while the app runs and passes game events to it. The
 * session starts on wake and on resume, and stops on pause and on destroy, so Activate runs
 * Initialize again every time the app comes back. Each public Log method sends one named event,
 * some with string parameters. Integer versions are turned into strings first.
 */
using UnityEngine;

public sealed class StatisticsManager : GlobalSingletonBehaviour<StatisticsManager>
{
	protected override void DoAwake()
	{
		Activate();
	}

	protected override void DoDestroy()
	{
		Deactivate();
	}

	void OnApplicationPause(bool pause)
	{
		if (pause)
			Deactivate();
		else
			Activate();
	}

	void Activate()
	{
		// This flag is passed to Initialize as true on every activation.
		bool showFlurryAds = true;
		RalteNex.Flurry.FlurryManager.current.Initialize("YOUR_FLURRY_API_KEY", showFlurryAds);
		RalteNex.Flurry.FlurryManager.current.StartSession();
	}

	void Deactivate()
	{
		RalteNex.Flurry.FlurryManager.current.StopSession();
	}

	public void LogBanner(string id)
	{
		RalteNex.Flurry.FlurryManager.current.LogEvent("Banner", "id", id);
	}

	public void LogNewGame()
	{
		RalteNex.Flurry.FlurryManager.current.LogEvent("NewGame");
	}

	public void LogRestartGame()
	{
		RalteNex.Flurry.FlurryManager.current.LogEvent("RestartGame");
	}

	public void LogBannerShow(int version, string banner)
	{
		RalteNex.Flurry.FlurryManager.current.LogEvent("CrossPromoShown", "version", version.ToString(), "banner", banner);
	}

	public void LogBannerOpen(int version, string banner)
	{
		RalteNex.Flurry.FlurryManager.current.LogEvent("CrossPromoOpened", "version", version.ToString(), "banner", banner);
	}

	public void LogLevelStart(string name)
	{
		RalteNex.Flurry.FlurryManager.current.LogEvent("Level", "level", name);
	}

	public void LogLevelWin(string name)
	{
		RalteNex.Flurry.FlurryManager.current.LogEvent("LevelWin", "level", name);
	}
}
