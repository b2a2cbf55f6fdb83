using Foundation;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.MobileApps.Core;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Platforms.iOS.Airship;
using ObjCRuntime;
using UIKit;
using ElnoNix;

namespace SyleVel.LorsaRio.Maui
{
    /// <summary>
    /// Exports the class to Objective-C under the name AppDelegate.
    /// </summary>
    [Register("AppDelegate")]
    public class AppDelegate : MauiUIApplicationDelegate
    {
        private AirshipListener? pushHandler;

        protected override MauiApp CreateMauiApp()
        {
            // The shared MauiProgram builds the app, so its setup runs from here.
            return MauiProgram.CreateMauiApp();
        }

        public override void OnActivated(UIApplication application)
        {
            try
            {
                // Exceptions from base activation are logged instead of crashing the app. If no
                // logging service resolves, the exception is dropped.
                base.OnActivated(application);
            }
            catch (Exception ex)
            {
                App.Services.GetService<ILoggingService>()?.LogException(ex);
            }
        }

        public override bool FinishedLaunching(UIApplication application, NSDictionary? launchOptions)
        {
            // The base call runs first, because it builds the MauiApp that provides App.Services
            // used below.
            var result = base.FinishedLaunching(application, launchOptions);
            // Handle our custom initialization independent of completion of the method
            LaunchFinishedHandler(launchOptions);
            return result;
        }

        private async void LaunchFinishedHandler(NSDictionary? launchOptions)
        {
            var featureChecker = App.Services.GetService<IFeatureChecker>();

            // Airship is started only when the push feature flag is enabled.
            if (await featureChecker?.IsEnabledAsync("EnablePushNotifications"))
            {

                // Configs read from the app settings are fully contingent on setting the environment variable. If we don't get a setting we'll see an unhandled exception
                // Check that the "environment" variable is correct for production/development set in App Settings
                var con = UAConfig.DefaultConfig();

                // Validate that resources exist
                if (!con.Validate())
                {
                    // Stops setup when the Airship plist config fails validation.
                    throw new RuntimeException(
                        "The AirshipConfig.plist must be a part of the app bundle and include a valid appkey and secret for the selected production level.");
                }

                // Call takeOff (which creates the UAirship singleton), passing in the launch options so the
                // library can properly record when the app is launched from a push notification. This call is
                // required.
                //
                // Calling takeOff also causes the library to immediately create and init an Airship instance.
                UAirship.TakeOff(con, launchOptions);

                // Note that Airship has been configured (optional)
                Console.WriteLine("AirshipConfig: {0}", "configured");

                // Set the UAPushNotificationDelegate to receive foreground/background
                // notifications. This is optional, but really recommended!
                pushHandler = new AirshipListener();

                // The listener is kept in a field so it stays referenced for as long as the
                // delegate lives.
                UAirship.Push.PushNotificationDelegate = pushHandler;
            }
        }
    }
}
