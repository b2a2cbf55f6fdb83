/*
 * Logs a user name, exceptions with an optional alert, named events, and timed events whose start
 * returns a callback.
 */
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.MobileApps.Core.Interfaces
{
    public interface ILoggingService
    {
        void SetUserName(string userName);
        void LogException(Exception ex, IDictionary<string, string> parameters = null, bool isAnonymous = true, string when = null, bool showAlert = false);
        void LogEvent(LogEventNames eventName, IDictionary<string, string> data = null, bool isAnonymous = true, bool isPageOpened = false, bool addBrandToEventName = false, bool showToastOnAppCenter = false);
        /// <summary>
        /// The returned callback is what TrackEventDurationEnd takes, so each start must be paired
        /// with an end to close the timing.
        /// </summary>
        LoggingEventDurationCallBack TrackEventDurationStart(LogEventNames eventName, IDictionary<string, string> parameters = null, bool isAnonymous = true);

        void TrackEventDurationEnd(LoggingEventDurationCallBack callback);
    }
}
