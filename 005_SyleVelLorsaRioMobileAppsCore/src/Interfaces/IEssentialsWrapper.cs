/*
 * Puts .NET MAUI Essentials device features behind one interface. These cover launcher and
 * browser, location, the settings page, the phone dialer, the clipboard, device and screen
 * metrics, and web authentication.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Authentication;
using Microsoft.Maui.Devices.Sensors;

namespace SyleVel.LorsaRio.MobileApps.Core.Interfaces
{
    public interface IEssentialsWrapper
	{
		#region Launcher functions
		Task OpenLauncher(Uri uri);
		Task OpenBrowser(Uri uri, BrowserLaunchOptions browserLaunchOptions = null);
		#endregion

		#region GeoLocation functions
		/// <summary>
		/// Takes a CancellationTokenSource rather than a token, so the caller keeps the source and
		/// can cancel a slow location fix.
		/// </summary>
		Task<Location> GetCurrentLocation(CancellationTokenSource cts);
		#endregion

		#region Settings functions
		void OpenSettings();
		#endregion

		#region Phone dialer
		/// <summary>
		/// Reports the outcome as a bool and is not awaitable, unlike the launcher and browser
		/// calls.
		/// </summary>
		bool PlacePhoneCall(string number);
		#endregion

		#region Clipboard
		Task<bool> SendToClipboard(string contents);
		#endregion

		#region DeviceInfo
		string DeviceName();
		string DevicePlatform();
		string CurrentVersion();
		string CurrentBuild();
		#endregion

		#region AppInfo
		string AppName();
		double ScreenHeight { get; }
		double ScreenWidth { get; }
		double ScreenHeightInPixels { get; }
		double ScreenWidthInPixels { get; }
		double HeaderHeight { get; }
		#endregion

		#region WebAuthenticator

		/// <summary>
		/// Runs a web-authenticator flow against the given e-signature URL and returns its result.
		/// </summary>
		Task<WebAuthenticatorResult> OpenEsign(string eSignatureURL);
		#endregion
	}
}
