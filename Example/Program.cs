/*
 * Runs the scripts once outside the engine and prints what they produce. It fixes the stubbed
 * screen size and frame time, then builds JSON, crosses two rays, scales a wide-screen object and
 * sizes a utility map. It then drives a fly-out frame by frame until it destroys itself, and walks
 * a statistics session through pause and resume.
 */
using System;
using LitJson;
using UnityEngine;

static class Program
{
    static void Main()
    {
        Screen.width = 1920;
        Screen.height = 1080;
        Time.deltaTime = 0.25f;

        JArray rows = new JArray().AddArray(new[] { 1, 2, 3 }, n => new JArray(n));
        JObject root = new JObject();
        root.Add("rows", rows);
        root["empty"] = new JArray();
        Console.WriteLine("JSON: " + root.ValueType + " of " + root.Count + " keys");
        // Both values are JArrays, so the cast below holds; rows holds 3 items and empty holds 0.
        foreach (var pair in root)
            Console.WriteLine("  " + pair.Key + ": " + pair.Value.ValueType + " of " + ((JArray)pair.Value).Count);

        float t1, t2;
        // The rays meet at (2, 0), which is 2 steps along (1, 0) from the first origin and 1 step
        // along (0, 1) from the second.
        bool crossed = Geometry.IntersectRays2D(new Vector2(0, 0), new Vector2(1, 0), new Vector2(2, -1), new Vector2(0, 1), out t1, out t2);
        Console.WriteLine("Rays cross: " + crossed + " at " + t1 + ", " + t2);

        ScaleToWide wide = new GameObject().AddComponent<ScaleToWide>();
        Console.WriteLine("Wide-screen scale x on 1920x1080: " + wide.transform.localScale.x);

        UtilityMap utilityMap = new UtilityMap(3, 2);
        Console.WriteLine("Utility map: " + utilityMap.map.GetLength(0) + " x " + utilityMap.map.GetLength(1) + ", queue " + utilityMap.queue.Count);

        GameObject flyOutObject = new GameObject();
        flyOutObject.AddComponent<Renderer>();
        FlyOut flyOut = flyOutObject.AddComponent<FlyOut>();
        flyOut.time = 1;
        flyOut.speed = 4;
        flyOut.opacityController = flyOutObject.AddComponent<PPOpacityController>();
        flyOutObject.SendMessage("Start");
        // Update is sent by hand until FlyOut destroys its GameObject, which makes the stub's bool
        // conversion false.
        while (flyOutObject)
        {
            flyOutObject.SendMessage("Update");
            Console.WriteLine(flyOutObject ? "Fly-out y " + flyOut.transform.position.y + ", opacity " + flyOut.opacityController.opacity : "Fly-out destroyed");
        }

        GameObject statisticsObject = new GameObject();
        StatisticsManager statistics = statisticsObject.AddComponent<StatisticsManager>();
        statistics.LogNewGame();
        statistics.LogLevelStart("w1");
        statistics.LogBannerShow(3, "sale");
        // Pausing stops the analytics session, and resuming initialises it and starts it again.
        statisticsObject.SendMessage("OnApplicationPause", true);
        statisticsObject.SendMessage("OnApplicationPause", false);
        statistics.LogLevelWin("w1");
        // Destroying sends OnDestroy, which ends the session.
        UnityEngine.Object.Destroy(statisticsObject);
    }
}
