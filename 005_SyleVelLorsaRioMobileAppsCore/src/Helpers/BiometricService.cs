using Plugin.Fingerprint.Abstractions;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers
{
	/// <summary>
	/// Adds fingerprint look up and authentication functions through a shared interface for other platforms to implement.
	/// </summary>
	public class BiometricService : IBiometricService
	{
		#region Fields

		private readonly IFingerprint _biometrics;
		public readonly ILoggingService LoggingService;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor establishes the logging service and OS-specific implementation of
		/// IFingerprint for the rest of the service to interact with in a platform-agnostic manner.
		/// </summary>
		public BiometricService(Plugin.Fingerprint.Abstractions.IFingerprint biometrics, ILoggingService l)
		{
			LoggingService = l;
			this._biometrics = biometrics;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Determines if fingerprint functionality is available on the device.
		/// </summary>
		/// <returns>
		/// A boolean that is true if the IFingerprint interface is available on the device and
		/// if the device has a fingerprint registered in the users account. If fingerprint data 
		/// is not found on the device, this returns false.
		/// </returns>
		public async Task<bool> HasBiometricsAsync()
		{
			// Passing false means a device-wide fallback such as the passcode does not count as
			// available; only biometrics do.
			return await _biometrics.IsAvailableAsync(false);
		}

		/// <summary>
		/// Initiates a fingerprint authentication request in the background until the user
		/// either matches their fingerprint, cancels it or exceeds the authentication limit
		/// for attempts allowed. 
		/// </summary>
		/// <returns>
		/// An object that describes the results of the fingerprint request (success, cancel,
		/// authentication failed and error). The results returned are used in determining what to 
		/// do next (authenticate, allow / deny access etc) in the view.
		/// </returns>
		public async  Task<FingerprintAuthenticationResult> ConfirmBiometricsAsync(CancellationToken cancellationToken = default(CancellationToken))
		{
			// The event is logged before the prompt, so it is recorded for every attempt,
			// including ones that are cancelled or fail.
			LoggingService.LogEvent(LogEventNames.Biometrics);
			// The brand name is the prompt title and the fixed text is the reason shown to the
			// user by the operating system.
			var config = new AuthenticationRequestConfiguration(SyleVel.LorsaRio.Maui.App.Settings.BrandName, "Authenticate to access the App");
			return await _biometrics.AuthenticateAsync(config, cancellationToken);
		}

		#endregion
	}
}
