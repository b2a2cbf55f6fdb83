// Stand-in for Adobe's AepCore iOS binding: the mobile core keeps the wrapper type, log level,
// configuration, app id, registered extensions and lifecycle state it is given; nothing is sent.
using System;
using System.Collections.Generic;
using Foundation;
using ObjCRuntime;

namespace AepCore
{
    public enum AEPWrapperType
    {
        None = 0,
        ReactNative = 1,
        Flutter = 2,
        Cordova = 3,
        Unity = 4,
        Xamarin = 5,
    }

    public enum AEPLogLevel
    {
        Error = 0,
        Warning = 1,
        Debug = 2,
        Trace = 3,
    }

    public class AEPMobileCore : NSObject
    {
        public static AEPWrapperType WrapperType { get; private set; }
        public static AEPLogLevel LogLevel { get; private set; }
        public static List<Class> Extensions { get; } = new();
        internal static Dictionary<string, string> Configuration { get; } = new();
        internal static string AppId { get; set; }
        internal static bool LifecycleStarted { get; set; }

        public static List<(string Action, Dictionary<string, string> Data)> TrackedActions { get; } = new();

        public static void SetWrapperType(AEPWrapperType type) => WrapperType = type;

        public static void TrackAction(string action, NSDictionary<NSString, NSString> data)
        {
            var values = new Dictionary<string, string>();
            if (data != null)
                foreach (var key in data.Keys)
                    values[key.ToString()] = data[key]?.ToString();
            TrackedActions.Add((action, values));
        }
        public static void SetLogLevel(AEPLogLevel level) => LogLevel = level;

        public static void RegisterExtensions(Class[] extensions, Action completion)
        {
            Extensions.AddRange(extensions);
            completion?.Invoke();
        }
    }

    /// <summary>The Swift-side configuration calls of AEPMobileCore.</summary>
    public static class AEPMobileCore_AEPCore_Swift_863
    {
        public static void UpdateConfiguration(AEPMobileCore handle, NSDictionary<NSString, NSObject> configDict)
        {
            foreach (var key in configDict.Keys)
                AEPMobileCore.Configuration[key.ToString()] = configDict[key]?.ToString();
        }

        public static void ConfigureWithAppId(AEPMobileCore handle, string appId) => AEPMobileCore.AppId = appId;
    }

    /// <summary>The Swift-side lifecycle calls of AEPMobileCore.</summary>
    public static class AEPMobileCore_AEPCore_Swift_832
    {
        public static void LifecycleStart(AEPMobileCore handle, NSDictionary<NSString, NSObject> contextData) => AEPMobileCore.LifecycleStarted = true;
    }
}

namespace AepIdentity
{
    public class AEPMobileIdentity : NSObject { }
}

namespace AepLifecycle
{
    public class AEPMobileLifecycle : NSObject { }
}

namespace AepSignal
{
    public class AEPMobileSignal : NSObject { }
}

namespace AepServices
{
    /// <summary>The services the extensions share (logging); the app only imports the namespace.</summary>
    public static class AEPLog { }
}

namespace Adobe.AepSdk.Analytics.Net.iOS
{
    public class AEPMobileAnalyticsAppExtension : NSObject { }

    /// <summary>The Swift-side calls of AEPMobileAnalytics; no hits are queued here, so clearing has nothing to drop.</summary>
    public static class AnalyticsBase_AEPAnalytics_Swift_307
    {
        public static void ClearQueue(AEPMobileAnalyticsAppExtension handle) { }
    }
}
