/*
 * Tests the game scripts on the engine stubs, sending Start, Update and OnApplicationPause as the
 * engine would. Screen, Time and the manager's current are statics shared between tests, so tests
 * set or reset the ones they rely on. Analytics output is captured from the console so exact lines
 * can be compared.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
    [Fact]
    public void RaysGiveTheDistanceToTheirCrossing()
    {
        float t1, t2;
        // The lines cross at (2, 0), which is 2 steps along the first direction (1, 0) and 0.5
        // along the second (0, -2).
        Assert.True(Geometry.IntersectRays2D(new Vector2(0, 0), new Vector2(1, 0), new Vector2(2, 1), new Vector2(0, -2), out t1, out t2));
        Assert.Equal(2f, t1);
        Assert.Equal(0.5f, t2);
        // The crossing (-3, 0) lies behind both origins, yet the result is true with distances -3
        // and -1.
        Assert.True(Geometry.IntersectRays2D(new Vector2(0, 0), new Vector2(1, 0), new Vector2(-3, 1), new Vector2(0, 1), out t1, out t2));
        Assert.Equal(-3f, t1);
        Assert.Equal(-1f, t2);
        // Parallel directions (1, 1) and (2, 2) give false and zero outputs.
        Assert.False(Geometry.IntersectRays2D(new Vector2(0, 0), new Vector2(1, 1), new Vector2(0, 1), new Vector2(2, 2), out t1, out t2));
        Assert.Equal(0f, t1);
        Assert.Equal(0f, t2);
    }

    [Fact]
    public void ScaleToWideWidensOnlyBeyondFourByThree()
    {
        Screen.width = 1920;
        Screen.height = 1080;
        // At 1920x1080 the x scale is 0.75 × 1920 / 1080 ≈ 1.333, while at exactly 4:3 it stays 1.
        Assert.Equal(0.75f * 1920 / 1080, new GameObject().AddComponent<ScaleToWide>().transform.localScale.x);
        Screen.width = 1024;
        Screen.height = 768;
        Assert.Equal(1f, new GameObject().AddComponent<ScaleToWide>().transform.localScale.x);
    }

    static FlyOut MakeFlyOut(float time, bool withOpacity)
    {
        GameObject gameObject = new GameObject();
        gameObject.AddComponent<Renderer>();
        FlyOut flyOut = gameObject.AddComponent<FlyOut>();
        flyOut.time = time;
        flyOut.speed = 4;
        if (withOpacity)
            flyOut.opacityController = gameObject.AddComponent<PPOpacityController>();
        gameObject.SendMessage("Start");
        return flyOut;
    }

    [Fact]
    public void FlyOutRisesFadesAndGoes()
    {
        Time.deltaTime = 0.5f;
        FlyOut flyOut = MakeFlyOut(2, true);
        Assert.Equal(20f, flyOut.transform.position.z);
        flyOut.gameObject.SendMessage("Update");
        // One 0.5-second frame at speed 4 raises the object by 2 and fades alpha from 1 to 0.75.
        Assert.Equal(0.75f, flyOut.GetComponent<Renderer>().material.color.a);
        Assert.Equal(2f, flyOut.transform.position.y);
        Assert.Equal(2f, flyOut.travelled);
        // The fourth half-second update reaches the 2-second time and destroys the object.
        for (int frame = 1; frame < 4; frame++)
        {
            Assert.True(flyOut.gameObject);
            flyOut.gameObject.SendMessage("Update");
        }
        Assert.False(flyOut.gameObject);
    }

    [Fact]
    public void FlyOutEndsOnItsFirstFrameWithTimeZeroAndRisesWithoutOpacity()
    {
        Time.deltaTime = 0.5f;
        FlyOut instant = MakeFlyOut(0, true);
        instant.gameObject.SendMessage("Update");
        Assert.False(instant.gameObject);
        // With time zero the object is destroyed on its first Update and its alpha is left
        // untouched.
        Assert.Equal(1f, instant.GetComponent<Renderer>().material.color.a);
        FlyOut plain = MakeFlyOut(2, false);
        plain.gameObject.SendMessage("Update");
        Assert.Equal(2f, plain.transform.position.y);
    }

    /// <summary>
    /// Captures console output. The finally restores the real writer even if the action throws, and
    /// dropping carriage returns lets expectations use \n on any platform.
    /// </summary>
    static string Logged(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter writer = new StringWriter();
        Console.SetOut(writer);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return writer.ToString().Replace("\r", "");
    }

    [Fact]
    public void StatisticsSessionsFollowLifeAndPause()
    {
        GameObject gameObject = new GameObject();
        // AddComponent runs Awake at once, which initialises analytics and opens a session.
        Assert.Equal("Flurry Initialize YOUR_FLURRY_API_KEY showAds=True\nFlurry StartSession\n", Logged(() => gameObject.AddComponent<StatisticsManager>()));
        Assert.Equal("Flurry StopSession\n", Logged(() => gameObject.SendMessage("OnApplicationPause", true)));
        Assert.Equal("Flurry Initialize YOUR_FLURRY_API_KEY showAds=True\nFlurry StartSession\n", Logged(() => gameObject.SendMessage("OnApplicationPause", false)));
        // OnDestroy closes the session and clears current, so later tests start with no manager.
        Assert.Equal("Flurry StopSession\n", Logged(() => UnityEngine.Object.Destroy(gameObject)));
        Assert.Null(StatisticsManager.current);
    }

    [Fact]
    public void SecondStatisticsManagerDestroysItself()
    {
        GameObject first = new GameObject(), second = new GameObject();
        Logged(() => first.AddComponent<StatisticsManager>());
        // The second Awake finds current already set and destroys its own GameObject without
        // logging.
        Assert.Equal("", Logged(() => second.AddComponent<StatisticsManager>()));
        Assert.False(second);
        Assert.Same(first.GetComponent<StatisticsManager>(), StatisticsManager.current);
        Assert.Equal("Flurry LogEvent CrossPromoShown version=3 banner=sale\nFlurry LogEvent Level level=w1\nFlurry LogEvent LevelWin level=w1\n",
            Logged(() => { StatisticsManager.current.LogBannerShow(3, "sale"); StatisticsManager.current.LogLevelStart("w1"); StatisticsManager.current.LogLevelWin("w1"); }));
        // Clears current so other tests can create their own manager.
        Logged(() => UnityEngine.Object.Destroy(first));
    }

    [Fact]
    public void UtilityMapCopiesShareTheirQueue()
    {
        UtilityMap utilityMap = new UtilityMap(3, 2);
        Assert.Equal(3, utilityMap.map.GetLength(0));
        Assert.Equal(2, utilityMap.map.GetLength(1));
        Assert.Equal(default(UtilityTile), utilityMap.map[2, 1]);
        // Both variables reach one queue, so the item enqueued through copy is utilityMap.queue's
        // only item.
        UtilityMap copy = utilityMap;
        copy.queue.Enqueue(new RalteNex.IntVector2 { x = 1, y = 2 });
        Assert.Single(utilityMap.queue);
    }
}
