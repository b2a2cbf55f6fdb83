using Prisatix.MAUI;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers;

/// <summary>
/// Single instance for logging
/// </summary>
public class LoggingService : ILoggingService
{
    #region private properties
    private readonly IFirebaseAnalyticsService _firebaseAnalyticsService;
    private readonly IFeatureChecker _featureManager;
    private readonly IPrisatix _prisatix;
    private readonly IAdobeAnalyticsService _adobeAnalyticsService;
    #endregion

    /// <summary>
    /// Initializes services
    /// </summary>
    public LoggingService() : this("")
    {
    }


    /// <summary>
    /// Initializes services
    /// </summary>
    /// <param name="userName">username to know which field to track</param>
    public LoggingService(string userName)
    {
        // Prisatix comes from DependencyService and may be null. Every later use checks for null.
        _prisatix = DependencyService.Get<IPrisatix>();
        if (_prisatix != null)
            _prisatix.ApplyUserPrivacyOptions(new UserPrivacyOptions(DataCollectionLevel.UserBehavior, true));

        // These lookups use the null-forgiving operator, so they can still be null at run time.
        // Later uses check for null inconsistently.
        _firebaseAnalyticsService = App.Services.GetService<IFirebaseAnalyticsService>()!;
        _adobeAnalyticsService = App.Services.GetService<IAdobeAnalyticsService>()!;

        _featureManager = App.Services.GetService<IFeatureChecker>()!; // Check if we can use our logging service
        // Flags are read in the background, so until this finishes every Use* flag stays false.
        // Calls made before then log nothing and do not attach the user name.
        _ = Task.Run(async () => { await ReadFeatureFlags(userName); });
    }

    /// <summary>
    /// Reads the list of allow logging types from the feature flag
    /// </summary>
    /// <param name="userName">Username to know whether to track</param>
    /// <returns></returns>
    private async Task ReadFeatureFlags(string userName)
    {
        // LoggingAnyService must be set before SetUserName runs, because SetUserName returns early
        // while it is false.
        ExceptionHelper.SetUseLoggingServices(await this._featureManager.IsEnabledAsync("LoggingAnyService"));
        ExceptionHelper.SetUseAppCenterLogging(await this._featureManager.IsEnabledAsync("LoggingAppCenter"));
        ExceptionHelper.SetUsePrisatixLogging(await this._featureManager.IsEnabledAsync("LoggingPrisatix"));
        ExceptionHelper.SetUseFirebaseLogging(await this._featureManager.IsEnabledAsync("LoggingFirebase"));
        ExceptionHelper.SeUseAdobeAnalyticsLogging(await this._featureManager.IsEnabledAsync("LoggingAdobeAnalytics"));
        SetUserName(userName);
    }

    /// <summary>
    /// Tracks user name against logging
    /// </summary>
    /// <param name="userName"></param>
    public void SetUserName(string userName)
    {
        if (!ExceptionHelper.UseLoggingServices)
            return;

        //check if has been changed, or if value is the same
        if (userName == ExceptionHelper.UserName || (string.IsNullOrEmpty(userName) && string.IsNullOrEmpty(ExceptionHelper.UserName))) 
            return;


        // The name is stored before the providers are told, so their calls read the new
        // ExceptionHelper.UserName.
        ExceptionHelper.SetUsername(userName);

        if(ExceptionHelper.UsePrisatixLogging && _prisatix != null)
            _prisatix.IdentifyUser(ExceptionHelper.UserName!);

        if(ExceptionHelper.UseAppCenterLogging)
            AppCenter.SetUserId(ExceptionHelper.UserName);

        if(ExceptionHelper.UseAdobeAnalyticsLogging)
            _adobeAnalyticsService.SetUserId(userName);

        if (ExceptionHelper.UseAdobeAnalyticsLogging && this._adobeAnalyticsService != null)
            _adobeAnalyticsService.SetUserId(userName);
    }

    /// <summary>
    /// This method logs exception against our services
    /// </summary>
    /// <param name="ex">Exception</param>
    /// <param name="parameters">Custom parameters against the exception</param>
    /// <param name="isAnonymous">Whether the log should be anonymous</param>
    public void LogException(Exception ex, IDictionary<string, string>? parameters = null, bool isAnonymous = true, string when = null, bool showAlert = false)
    {
        // Crash reporting runs through ExceptionHelper, which applies its own flags and message
        // filters. Adobe is called separately and ignores the UseLoggingServices flag.
        ExceptionHelper.LogException(ex, parameters, isAnonymous);

        if (ExceptionHelper.UseAdobeAnalyticsLogging && _adobeAnalyticsService != null)
            _adobeAnalyticsService.LogException(ex, parameters);
    }

    /// <summary>
    /// This method tracks an event
    /// </summary>
    /// <param name="eventName">Main name of the event</param>
    /// <param name="data">Custom parameters against the event</param>
    /// <param name="isAnonymous">Whether to track username</param>
    public void LogEvent(LogEventNames eventName, IDictionary<string, string>? data = null, bool isAnonymous = true, bool isPageOpened = false, bool addBrandToEventName = false, bool showToastOnAppCenter = false)
    {
        if(!ExceptionHelper.UseLoggingServices)
            return;

        // The user name is added here only when isAnonymous is false and a name is known.
        var parameters = ExceptionHelper.CheckRequiredParms(isAnonymous, data);

        string sEventName = eventName.ToString();
        string sLoggedName = addBrandToEventName ? $"{sEventName}_{App.Settings.Brand}" : sEventName;
        if(ExceptionHelper.UseAppCenterLogging)
            Analytics.TrackEvent(sLoggedName, parameters);

        //Firebase limits event names to 19 characters and must start with a letter: [a-zA-Z]
        if (ExceptionHelper.UseFirebaseLogging && _firebaseAnalyticsService != null && Enum.IsDefined(typeof(FirebaseEventNames), sEventName))
            _firebaseAnalyticsService.LogEvent(sLoggedName, parameters);

        if (ExceptionHelper.UseAdobeAnalyticsLogging && _adobeAnalyticsService != null)
            _adobeAnalyticsService.LogEvent(sLoggedName, parameters);
    }

    /// <summary>
    /// This method starts a duration event
    /// </summary>
    /// <param name="eventName">Main name of the event</param>
    /// <param name="parameters">Custom parameters against the event</param>
    /// <param name="isAnonymous">Whether to track username</param>
    /// <returns>Callback object that allows us to finish the event</returns>
    public LoggingEventDurationCallBack TrackEventDurationStart(LogEventNames eventName, IDictionary<string, string>? parameters = null, bool isAnonymous = true)
    {
        if (!ExceptionHelper.UseLoggingServices)
            return new LoggingEventDurationCallBack();

        // LogEvent calls CheckRequiredParms again, but "UserName" is added only if it is absent,
        // so no duplicate key is added.
        parameters = ExceptionHelper.CheckRequiredParms(isAnonymous, parameters);
        // The start is also logged as a plain event. Only Prisatix measures the duration.
        LogEvent(eventName, parameters, isAnonymous); //log this for easy tracking

        return Track(eventName);
    }

    /// <summary>
    /// This method closes off a duration event
    /// </summary>
    /// <param name="callback"></param>
    public void TrackEventDurationEnd(LoggingEventDurationCallBack callback)
    {
        // A callback with no Prisatix action, such as one returned while logging is off, is
        // ignored.
        if (callback.LoggingActionPrisatix is null)
            return;

        callback.LoggingActionPrisatix.LeaveAction();
    }

    #region private methods

    private LoggingEventDurationCallBack Track(LogEventNames eventName)
    {
        IRootAction? actionPrisatix;
        if (!ExceptionHelper.UsePrisatixLogging || _prisatix is null)
        {
            return new LoggingEventDurationCallBack();
        }
        else
        {
            actionPrisatix = _prisatix.EnterAction(eventName.ToString());
            var LoggingEventCallBack = new LoggingEventDurationCallBack()
            {
                LoggingActionPrisatix = actionPrisatix
            };
            return LoggingEventCallBack;
        }
    }

    #endregion
}


#region "extension properties"
/// <summary>
/// Allow you store service against logging call
/// </summary>
public struct LoggingEventDurationCallBack
{
    /// <summary>
    /// Prisatix action
    /// </summary>
    public IRootAction? LoggingActionPrisatix { get; set; }
}

#endregion
