/*
 * Sends analytics to Adobe Experience Platform's mobile core as tracked actions. Every LogEvent
 * overload ends in the dictionary one, which copies the parameters, adds the stored user id and
 * converts keys and values to NSString for the native call. LogException turns an exception into
 * such an event.
 */
using AepCore;
using Foundation;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers
{
    /// <summary>
    /// Sends events and exceptions to Adobe as tracked actions; the user id set last rides along
    /// with each of them.
    /// </summary>
    public class AdobeAnalyticsService : Interfaces.IAdobeAnalyticsService
    {
        private string _userId;

        public void SetUserId(string userId) => _userId = userId;

        public void LogEvent(string eventId) => LogEvent(eventId, null);

        public void LogEvent(string eventId, string paramName, string value) =>
            LogEvent(eventId, new Dictionary<string, string> { { paramName, value } });

        public void LogEvent(string eventId, IDictionary<string, string> parameters)
        {
            // The copy leaves the caller's dictionary unchanged when UserId is added. Null
            // parameters become an empty set, and a caller's own UserId entry is overwritten.
            var data = new Dictionary<string, string>(parameters ?? new Dictionary<string, string>());
            if (!string.IsNullOrEmpty(_userId))
                data["UserId"] = _userId;

            // Keys and Values of one dictionary enumerate in matching order, so the two arrays
            // pair up index by index for FromObjectsAndKeys.
            var keys = data.Keys.Select(k => new NSString(k)).ToArray();
            var values = data.Values.Select(v => new NSString(v)).ToArray();
            AEPMobileCore.TrackAction(eventId, NSDictionary<NSString, NSString>.FromObjectsAndKeys(values, keys, keys.Length));
        }

        public void LogException(Exception exception, IDictionary<string, string> parameters = null)
        {
            // The Exception and Message entries overwrite any caller entries of the same name.
            var data = new Dictionary<string, string>(parameters ?? new Dictionary<string, string>())
            {
                ["Exception"] = exception.GetType().Name,
                ["Message"] = exception.Message
            };
            LogEvent("Exception", data);
        }
    }
}
