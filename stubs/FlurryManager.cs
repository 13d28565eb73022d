// Plain stand-in for the Flurry analytics and ads plug-in, which runs only on the phone: each call
// writes one line to the console with what it was given. No network and no ads.
using System;

namespace RalteNex.Flurry
{
    public class FlurryManager
    {
        public static FlurryManager current { get; } = new FlurryManager();

        public void Initialize(string apiKey, bool showAds)
        {
            Console.WriteLine("Flurry Initialize " + apiKey + " showAds=" + showAds);
        }

        public void StartSession()
        {
            Console.WriteLine("Flurry StartSession");
        }

        public void StopSession()
        {
            Console.WriteLine("Flurry StopSession");
        }

        public void LogEvent(string eventName, params string[] parameters)
        {
            string line = "Flurry LogEvent " + eventName;
            for (int i = 0; i + 1 < parameters.Length; i += 2)
                line += " " + parameters[i] + "=" + parameters[i + 1];
            Console.WriteLine(line);
        }
    }
}
