/*
 * Kinds of biometric check; None is zero, so a default-initialized value means no biometrics.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Enums
{
    public enum BiometricType
    {
        None = 0,
        FaceId,
        FingerPrintId,
    }
}
