// Stand-in for Plugin.Maui.ScreenSecurity: the login pages switch protection on against
// screenshots, app-switcher previews and screen recording. There is no screen to protect here,
// so the call is accepted and nothing else is done.
namespace Plugin.Maui.ScreenSecurity
{
    public interface IScreenSecurity
    {
        void ActivateScreenSecurityProtection(bool screenshotProtection = true, bool appSwitchProtection = true, bool recordProtection = true);
    }

    public class ScreenSecurity : IScreenSecurity
    {
        public static IScreenSecurity Default { get; } = new ScreenSecurity();

        public void ActivateScreenSecurityProtection(bool screenshotProtection = true, bool appSwitchProtection = true, bool recordProtection = true)
        {
        }
    }
}
