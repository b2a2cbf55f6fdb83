/*
 * Sends analytics events to Firebase, converting string parameters into the native dictionary the
 * SDK takes.
 */
using Firebase.Analytics;
using Foundation;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers
{
    public class FirebaseAnalyticService : Interfaces.IFirebaseAnalyticsService
    {
        public void LogEvent(string eventId)
        {
            LogEvent(eventId, null);
        }

        /// <summary>
        /// Wraps a single name and value as a one-entry map.
        /// </summary>
        public void LogEvent(string eventId, string paramName, string value)
        {
            LogEvent(eventId, new Dictionary<string, string>
            {
                { paramName, value }
            });
        }

        public void LogEvent(string eventId, IDictionary<string, string> parameters)
        {

            // A null or empty parameter map logs the event with no parameters.
            if (parameters == null || parameters.Count < 1)
            {
                Analytics.LogEvent(eventId, (Dictionary<object, object>)null);
                return;
            }

            // Keys and values are filled in the same loop, so index n of each list belongs to the
            // same pair, which FromObjectsAndKeys relies on.
            List<NSString> keys = new();
            List<NSString> values = new();

            foreach (var p in parameters)
            {
                keys.Add(new NSString(p.Key));
                values.Add(new NSString(p.Value));
            }

            NSObject[] valueArray = values.ToArray();

            var parameterAttributes = NSDictionary<NSString, NSObject>.FromObjectsAndKeys(valueArray, keys.ToArray(), keys.Count);

            Analytics.LogEvent(eventId, parameterAttributes);
        }

        public void SetUserId(string userId)
        {
            Analytics.SetUserId(userId);
        }
    }
}
