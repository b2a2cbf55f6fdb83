// Stand-in for the ElnoNix iOS binding of Airship's native SDK (parts 002-004, left out of the
// build): take-off with a config read from AirshipConfig.plist, the channel it registers, and the
// push component that holds the app's notification delegate.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Foundation;
using UIKit;
using UserNotifications;

namespace ElnoNix
{
    public class UAConfig : NSObject
    {
        public string DefaultAppKey { get; set; }
        public string DefaultAppSecret { get; set; }
        public bool InProduction { get; set; }

        /// <summary>The config in AirshipConfig.plist of the app bundle (empty when there is none).</summary>
        public static UAConfig DefaultConfig()
        {
            var config = new UAConfig();
            var plist = Path.Combine(AppContext.BaseDirectory, "AirshipConfig.plist");
            if (!File.Exists(plist))
                return config;
            var entries = XDocument.Load(plist).Descendants("dict").First().Elements().ToList();
            XElement Next(string key) => entries.SkipWhile(e => e.Name != "key" || e.Value != key).Skip(1).FirstOrDefault();
            config.InProduction = Next("inProduction")?.Name == "true";
            config.DefaultAppKey = Next(config.InProduction ? "productionAppKey" : "developmentAppKey")?.Value;
            config.DefaultAppSecret = Next(config.InProduction ? "productionAppSecret" : "developmentAppSecret")?.Value;
            return config;
        }

        public bool Validate() => !string.IsNullOrEmpty(DefaultAppKey) && !string.IsNullOrEmpty(DefaultAppSecret);
    }

    public class UAPushNotificationDelegate : NSObject
    {
        public virtual void ReceivedBackgroundNotification(NSDictionary userInfo, Action<UIBackgroundFetchResult> completionHandler) =>
            completionHandler(UIBackgroundFetchResult.NoData);

        public virtual void ReceivedForegroundNotification(NSDictionary userInfo, Action completionHandler) => completionHandler();

        public virtual void ReceivedNotificationResponse(UNNotificationResponse notificationResponse, Action completionHandler) => completionHandler();

        public virtual UNNotificationPresentationOptions ExtendPresentationOptions(UNNotificationPresentationOptions options, UNNotification notification) => options;
    }

    public class UAPush : NSObject
    {
        public UAPushNotificationDelegate PushNotificationDelegate { get; set; }
    }

    public class UAChannel : NSObject
    {
        public string Identifier { get; internal set; }
    }

    public class UAirship : NSObject
    {
        public static UAConfig Config { get; private set; }
        public static UAPush Push { get; private set; }
        public static UAChannel Channel { get; private set; }

        /// <summary>Starts the SDK once: the push component and a registered channel.</summary>
        public static void TakeOff(UAConfig config, NSDictionary launchOptions)
        {
            if (Config != null)
                return;
            Config = config;
            Push = new UAPush();
            Channel = new UAChannel { Identifier = Guid.NewGuid().ToString() };
        }
    }
}
