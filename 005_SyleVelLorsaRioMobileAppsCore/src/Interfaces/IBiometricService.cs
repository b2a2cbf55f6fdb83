/*
 * Checks whether the device offers biometrics and runs a fingerprint-plugin authentication that a
 * cancellation token can abort.
 */
using Plugin.Fingerprint.Abstractions;

namespace SyleVel.LorsaRio.MobileApps.Core.Interfaces
{
    public interface IBiometricService
    {
        public Task<bool> HasBiometricsAsync();

        public Task<FingerprintAuthenticationResult> ConfirmBiometricsAsync(CancellationToken cancellationToken = default);
    }
}
