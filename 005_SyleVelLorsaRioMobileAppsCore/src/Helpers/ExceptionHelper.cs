using System;
using Microsoft.AppCenter.Crashes;
using System.Collections.Generic;
using System.Linq;
namespace SyleVel.LorsaRio.MobileApps.Core.Helpers;

/// <summary>
/// This static class handles exceptions and tracks across 1 service / multiple services
/// </summary>
public static class ExceptionHelper
{
    /// <summary>
    /// Global state shared by every LoggingService instance. It is set from the background flag
    /// read and from SetUserName.
    /// </summary>
    public static string? UserName { get; private set; }

    /// <summary>
    /// Tracks username against logging
    /// </summary>
    /// <param name="userName"></param>
    public static void SetUsername(string userName)
    {
        UserName = userName;
    }

    //logging

    public static bool UseLoggingServices { get; private set; }
    public static void SetUseLoggingServices(bool newVal)
    {
        UseLoggingServices = newVal;
    }
    public static bool UseAppCenterLogging { get; private set; }
    public static void SetUseAppCenterLogging(bool newVal)
    {
        UseAppCenterLogging = newVal;
    }
    public static bool UseFirebaseLogging { get; private set; }
    public static void SetUseFirebaseLogging(bool newVal)
    {
        UseFirebaseLogging = newVal;
    }
    public static bool UsePrisatixLogging { get; private set; }
    public static void SetUsePrisatixLogging(bool newVal)
    {
        UsePrisatixLogging = newVal;
    }
    public static bool UseAdobeAnalyticsLogging { get; private set; }
    public static void SeUseAdobeAnalyticsLogging(bool newVal)
    {
        UseAdobeAnalyticsLogging = newVal;
    }

    /// <summary>
    /// This method handles the logging of exceptions
    /// </summary>
    /// <param name="ex"></param>
    /// <param name="parameters">Additional parameters</param>
    /// <param name="isAnonymous">Were sending back who the user is?</param>
    public static void LogException(Exception ex, IDictionary<string, string>? parameters = null, bool isAnonymous = true)
    {
        bool IsLocal = false;
        // IsLocal is always false, so this filter list never applies.
        if (IsLocal && new[]
            {
                "Unable to load image file.",
                "The deserialization constructor for type 'System.Collections.Generic.KeyValuePair`2[System.String,System.String]' contains parameters with null names. This might happen because the parameter names have been trimmed by ILLink. Consider using the source generated serializer instead."
            }.Contains((ex?.Message ?? string.Empty)))
        {
            return;
        }
        else if ((ex?.Message ?? string.Empty) == "Window was already activated")
        {
            // don't log this
        }
        else if (UseLoggingServices && !IsLocal)
        {
            parameters = CheckRequiredParms(isAnonymous, parameters);

            // Only App Center receives crashes from here, and only when the global flag and the
            // App Center flag are both on.
            if (UseAppCenterLogging)
                Crashes.TrackError(ex!, parameters);
        }
    }

    /// <summary>
    /// This method checks the parameters and collates any other shared / required data
    /// </summary>
    /// <param name="isAnonymous">Anonymous or not</param>
    /// <param name="parameters">Custom parameters</param>
    /// <returns></returns>
    public static IDictionary<string, string> CheckRequiredParms(bool isAnonymous, IDictionary<string, string>? parameters)
    {
        // A supplied dictionary is changed in place. A read-only dictionary would throw when the
        // user name is added.
        parameters = parameters ?? new Dictionary<string, string>();
        if (!isAnonymous && !string.IsNullOrEmpty(UserName) && !parameters.ContainsKey("UserName"))
            parameters.Add("UserName", UserName!);

        return parameters;
    }
}
