/*
 * Sends analytics to Adobe Analytics: a user id, events with none, one or many string parameters,
 * and exceptions with optional parameters.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.MobileApps.Core.Interfaces
{
    public interface IAdobeAnalyticsService
    {
        void SetUserId(string userId);

        void LogEvent(string eventId);
        void LogEvent(string eventId, string paramName, string value);
        void LogEvent(string eventId, IDictionary<string, string> parameters);

        void LogException(Exception exception, IDictionary<string, string> parameters = null);
    }
}
