// Stand-in for Firebase's iOS bindings: configuring the app, Analytics keeping the events and user
// id it is given, and Crashlytics keeping its collection switch. Nothing is sent.
using System.Collections.Generic;
using System.Linq;
using Foundation;

namespace Firebase.Core
{
    public static class App
    {
        public static bool IsConfigured { get; private set; }
        public static void Configure() => IsConfigured = true;
    }
}

namespace Firebase.Analytics
{
    public static class Analytics
    {
        public static string UserId { get; private set; }
        public static List<(string Name, Dictionary<string, string> Parameters)> Events { get; } = new();

        public static void LogEvent(string name, Dictionary<object, object> parameters) =>
            Events.Add((name, parameters?.ToDictionary(p => p.Key.ToString(), p => p.Value?.ToString())));

        public static void LogEvent(string name, NSDictionary<NSString, NSObject> parameters) =>
            Events.Add((name, parameters?.Keys.ToDictionary(k => k.ToString(), k => parameters[k]?.ToString())));

        public static void SetUserId(string userId) => UserId = userId;
    }
}

namespace Firebase.Crashlytics
{
    public class Crashlytics
    {
        public static Crashlytics SharedInstance { get; } = new();
        public bool IsCrashlyticsCollectionEnabled { get; private set; }

        public void Init() { }
        public void SetCrashlyticsCollectionEnabled(bool enabled) => IsCrashlyticsCollectionEnabled = enabled;

        /// <summary>Reports left from an earlier run: this stand-in writes none, so none are sent.</summary>
        public void SendUnsentReports() { }
    }
}
