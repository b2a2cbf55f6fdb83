/*
 * Deep-link actions the app recognizes; OpenPay is the sole member, valued zero.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Enums
{
    public enum DeepLinkAction
    {
        OpenPay
    }
}
