/*
 * Sends Firebase analytics events with none, one or several string parameters, and sets the
 * current user id.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.MobileApps.Core.Interfaces
{
	public interface IFirebaseAnalyticsService
    {
		void LogEvent(string eventId);
		void LogEvent(string eventId, string paramName, string value);
		void LogEvent(string eventId, IDictionary<string, string> parameters);
		void SetUserId(string userId);
    }
}
