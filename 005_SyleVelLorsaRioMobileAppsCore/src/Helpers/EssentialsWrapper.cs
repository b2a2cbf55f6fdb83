using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.ESignature.Status;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.Authentication;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using App = SyleVel.LorsaRio.Maui.App;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers
{
	/// <summary>
	/// Service to interact with the Essentials APIs. It centralizes the interaction with platform
	/// specific features in a single place and allows for easier mock testing down the line.
	/// </summary>
	public class EssentialsWrapper : IEssentialsWrapper
	{
        readonly StateManagerContainer _state;
        public readonly ILoggingService LoggingService;
        private IServiceOrchestrator _serviceOrchestrator;
        private IESignatureStatusService _eSignatureStatusService;

        /// <summary>
        /// Constructor establishes the logging service and the session state container.
        /// </summary>
        public EssentialsWrapper(ILoggingService l, StateManagerContainer sm)
        {
            LoggingService = l;
            _state = sm;
        }

        #region Versions and About Info

        /// <summary>
        /// Gets the height of the main display in pixels.
        /// </summary>
        public double ScreenHeightInPixels
        {
            get
            {
                return DeviceDisplay.MainDisplayInfo.Height;
            }
        }

        public double HeaderHeight
        {
            get
            {
                // Both branches return a quarter of the screen height in device-independent units,
                // for example 844 gives 211.
                if (DeviceInfo.Platform == Microsoft.Maui.Devices.DevicePlatform.iOS)
                {
                    return Math.Round(ScreenHeight * 0.25);
                }
                return Math.Round(ScreenHeight * 0.25);
            }
        }

        public double ScreenHeight
        {
            get
            {
                // Converts pixels to device-independent units, for example 2532 pixels at density
                // 3 is 844.
                return ScreenHeightInPixels / DeviceDisplay.MainDisplayInfo.Density;
            }
        }

        public double ScreenWidth
        {
            get
            {
                return ScreenWidthInPixels / DeviceDisplay.MainDisplayInfo.Density;
            }
        }

        public double ScreenWidthInPixels
        {
            get
            {
                return DeviceDisplay.MainDisplayInfo.Width;
            }
        }

        /// <summary>
        /// Gets the current application version from Essentials and returns it.
        /// </summary>
        /// <returns>
        /// A string containing the current version that has been (or is
        /// being) deployed. This value is entered into AndroidManifest or
        /// Info.PLIST file upon publication to the app stores.
        /// </returns>
        public string CurrentVersion()
        {
            return VersionTracking.CurrentVersion;
        }

        /// <summary>
        /// Gets the current application build from Essentials and returns it.
        /// </summary>
        /// <returns>
        /// A string containing the current build number that has been (or is
        /// being) deployed. This value is entered into AndroidManifest or
        /// Info.PLIST file upon publication to the app stores.
        /// </returns>
        public string CurrentBuild()
        {
            return VersionTracking.CurrentBuild;
        }

        /// <summary>
        /// Gets the previous application build from Essentials and returns it.
        /// </summary>
        /// <returns>
        /// A string containing the previous build number that has been
        /// deployed. This value is entered into AndroidManifest or
        /// Info.PLIST file upon publication to the app stores.
        /// </returns>
        public string PreviousBuild()
        {
            return VersionTracking.PreviousBuild;
        }


        /// <summary>
        /// Gets the device name from Essentials and returns it. This is
        /// generally used by logging to tell support what device the user
        /// has had problems on.
        /// </summary>
        /// <returns></returns>
        public string DeviceName()
        {
            return DeviceInfo.Name;
        }

        /// <summary>
        /// Gets the device platform from Essentials and returns it.
        /// This is generally used by logging to tell support
        /// what device OS the user has had problems on.
        /// </summary>
        /// <returns></returns>
        public string DevicePlatform()
        {
            return DeviceInfo.Platform.ToString();
        }

        #endregion

        #region Launchers and Browsers

        /// <summary>
        /// Uses Essentials to launch an external app (anything not in the app
        /// but can be exported to such as email, browser, map etc). The URI
        /// parameter should be formatted according to Essentials requirements
        /// for the given object to be launched (mailto: etc)
        /// </summary>
        /// <param name="uri">
        /// System.Uri that is formatted per the Essentials needs for the
        /// targeted app to receive the Uri and launch it (mailto, tel, http
        /// etc). 
        /// </param>
        /// <returns></returns>
        public async Task OpenLauncher(Uri uri)
        {
            // Leaving the app ends session tracking first, so the time spent outside the app is
            // not counted.
            App.SessionMgr?.EndTrackSession();
            await Launcher.OpenAsync(uri);
        }

        /// <summary>
        /// Uses Essentials to launch a browser (can be in-app or external passed in options)
        /// targeting a url that is passed in as a parameter. This can be used to launch in
        /// an external web browser instance for sites where functionality
        /// could be restricted in-app etc.
        /// </summary>
        /// <param name="uri">The full website URL.</param>
        /// <param name="browserLaunchOptions">The launch options for how to show the browser (in-app or external).</param>
        /// <returns></returns>
        public async Task OpenBrowser(Uri uri, BrowserLaunchOptions? browserLaunchOptions = null)
        {
            // Session tracking ends before the browser opens, as in OpenLauncher.
            App.SessionMgr?.EndTrackSession();
            if (browserLaunchOptions == null)
            {
                await Browser.OpenAsync(uri);
            }
            else
            {
                await Browser.OpenAsync(uri, browserLaunchOptions);
            }
        }

        #endregion

        #region Info and Settings

        /// <summary>
        /// Gets the App Name from the application info.
        /// </summary>
        /// <returns></returns>
        public string AppName()
        {
            return AppInfo.Name;
        }

        /// <summary>
        /// This opens the settings specifically for the app only on the launched platform.
        /// </summary>
        /// <returns></returns>
        public void OpenSettings()
        {
            AppInfo.ShowSettingsUI();
        }

        #endregion

        #region Dialer Calls

        /// <summary>
        /// Dials the number passed in using the dialer service. This does not place a call only
        /// opens the phone's dialer service with the passed in number ready to be dialed.  
        /// Returns true if the Dial was sent with no issues.
        /// </summary>
        public bool PlacePhoneCall(string number)
        {
            var retVal = true;
            try
            {
                // On unsupported devices nothing opens, but the dial event is still logged and
                // true is returned.
                if (PhoneDialer.Default.IsSupported)
                {
                    // The number is logged as dialed whether or not the dialer opened.
                    PhoneDialer.Open(number);
                }
                var properties = new Dictionary<string, string>
                {
                    { "NumberDialed", number}
                };

                LoggingService.LogEvent(LogEventNames.Phone_Dialer_Clicked, properties);

            }
            catch (ArgumentNullException ex)
            {
                LoggingService.LogException(ex);
                retVal = false;
            }
            catch (FeatureNotSupportedException)
            {
                // Phone Dialer is not supported on this device.
                retVal = false;
            }
            catch (Exception ex) // other exceptions
            {
                LoggingService.LogException(ex);
                retVal = false;
            }
            return retVal;
        }

        #endregion

        #region Clipboard Interaction

        /// <summary>
        /// This method sends the selected information to the clipboard, which can then be later pasted by a user.
        /// </summary>
        /// <param name="information">The information to set to the clipboard.</param>
        public async Task<bool> SendToClipboard(string information)
        {
            try
            {
                await Clipboard.SetTextAsync(information);
                return true;
            }
            catch (Exception ex)
            {
                // Any clipboard failure turns into false; the exception is not logged.
                return false;
            }
        }

        #endregion

        #region Location

        public async Task<Location> GetCurrentLocation(CancellationTokenSource cts)
        {
            try
            {
                // Best accuracy with a ten second timeout; the token source can cancel sooner.
                var request = new GeolocationRequest(GeolocationAccuracy.Best, TimeSpan.FromSeconds(10));
                Location location = await Geolocation.Default.GetLocationAsync(request, cts.Token);

                if (location != null)
                    System.Console.WriteLine($"Latitude: {location.Latitude}, Longitude: {location.Longitude}, Altitude: {location.Altitude}");
                // Null means no location, whether the cause is a failure, a missing permission or
                // a cancelled request.
                return location;
            }
            catch (FeatureNotSupportedException fnsEx)
            {
                // Handle not supported on device exception
                return null;
            }
            catch (FeatureNotEnabledException fneEx)
            {
                // Handle not enabled on device exception
                return null;
            }
            catch (PermissionException pEx)
            {
                // Handle permission exception
                return null;
            }
            catch (Exception ex)
            {
                // Unable to get location
                return null;
            }
        }

        #endregion

        #region ESign

        /// <summary>
        /// Returns null when the URL is empty, when the user cancels, or when an error is logged.
        /// </summary>
        public async Task<WebAuthenticatorResult> OpenEsign(string eSignatureURL)
        {
            WebAuthenticatorResult? result = null;

            if (!string.IsNullOrEmpty(eSignatureURL))
            {
                try
                {
                    // The second URI is the app's callback, which ends the authentication session
                    // and returns control to the app.
                    result = await WebAuthenticator.AuthenticateAsync(
                         new Uri(eSignatureURL),
                          new Uri(SyleVel.LorsaRio.Maui.App.Settings.AppURIForEsign));

                    // Ok , the user signed the document or Exit the sigin process , either way need to update systems to unfreeze in the case of a pending signature.
                    // and update the status on the server.
                    await UpdateServerWithESignStatusAndSignalChangeToUI(result);
                }
                catch (TaskCanceledException) { }
                catch (Exception ex)
                {
                    LoggingService.LogException(ex);
                }
            }

            return result;
        }

        private async Task UpdateServerWithESignStatusAndSignalChangeToUI(WebAuthenticatorResult result)
        {
            // The services are resolved on each call rather than in the constructor.
            _serviceOrchestrator = App.Services.GetService<IServiceOrchestrator>();
            _eSignatureStatusService = App.Services.GetService<IESignatureStatusService>();

            string? eSignEvent = "";

            // If there is no "event" property, the event stays an empty string and is still sent
            // to the server and UI.
            result?.Properties?.TryGetValue("event", out eSignEvent);

            var user = await _state.Session.GetAsync<AuthenticatedUserModel>("User");
            var policy = await _serviceOrchestrator.GetDefaultPolicyAsync();

            await _eSignatureStatusService.UpdateEventWithRecipientDetails(policy.PolicyId, eSignEvent, user);

            // The cache is cleared before the session keys change, so later reads fetch fresh
            // policy status.
            await App.Services.GetService<INetworkCache>().ClearAllCache();

            await _state.Session.SetAsync("EsignStatusData", null);
            await _state.Session.SetAsync("ESignResult", result);

            // Sent last, so screens that react to the message already see the updated session
            // state.
            WeakReferenceMessenger.Default.Send(new PolicyBaseViewModelMessage("ESignResultUpdated")
            { Event = eSignEvent });
        }

        #endregion
    }
}
