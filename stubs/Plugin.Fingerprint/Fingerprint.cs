// Stand-in for Plugin.Fingerprint (CrossFingerprint and its Abstractions). The phone's biometrics
// are played by two settings: FINGERPRINT_AVAILABLE ("true" when the device has biometrics
// enrolled) and FINGERPRINT_RESULT (how the prompt ends: a FingerprintAuthenticationResultStatus
// name such as Succeeded). By default biometrics are unavailable and a prompt is denied.
using System;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Fingerprint.Abstractions;

namespace Plugin.Fingerprint.Abstractions
{
    public enum FingerprintAuthenticationResultStatus
    {
        Succeeded,
        Failed,
        Canceled,
        NotAvailable,
        Denied
    }

    public class AuthenticationRequestConfiguration
    {
        public AuthenticationRequestConfiguration(string title, string reason)
        {
            Title = title;
            Reason = reason;
        }

        public string Title { get; }

        public string Reason { get; }
    }

    public class FingerprintAuthenticationResult
    {
        public FingerprintAuthenticationResultStatus Status { get; set; }
    }

    public interface IFingerprint
    {
        Task<bool> IsAvailableAsync(bool allowAlternativeAuthentication = false);

        Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration authRequestConfig, CancellationToken cancellationToken = default);
    }
}

namespace Plugin.Fingerprint
{
    public static class CrossFingerprint
    {
        public static IFingerprint Current { get; } = new SettingsFingerprint();

        class SettingsFingerprint : IFingerprint
        {
            /// <summary>
            /// allowAlternativeAuthentication is ignored here; availability comes only from
            /// FINGERPRINT_AVAILABLE, whereas the plugin also weighs passcode fallback when it is
            /// true.
            /// </summary>
            public Task<bool> IsAvailableAsync(bool allowAlternativeAuthentication = false) =>
                Task.FromResult(string.Equals(Environment.GetEnvironmentVariable("FINGERPRINT_AVAILABLE"), "true", StringComparison.OrdinalIgnoreCase));

            public async Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration authRequestConfig, CancellationToken cancellationToken = default)
            {
                cancellationToken.ThrowIfCancellationRequested();
                var status = !await IsAvailableAsync() ? FingerprintAuthenticationResultStatus.NotAvailable
                    : Enum.TryParse(Environment.GetEnvironmentVariable("FINGERPRINT_RESULT"), true, out FingerprintAuthenticationResultStatus result) ? result
                    : FingerprintAuthenticationResultStatus.Denied;
                return new FingerprintAuthenticationResult { Status = status };
            }
        }
    }
}
