/*
 * Declares a LoginViewModel subclass named for JALTARIX that adds no behaviour of its own and only
 * passes its six dependencies to the base constructor.
 */
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Login
{
    public class LoginViewModel_JALTARIX : LoginViewModel
    {
        public LoginViewModel_JALTARIX(
            ILoggingService l,
            IEssentialsWrapper essentials,
            IPopUpHelper p,
            INavigationService n,
            IMessagingCenterWrapper m,
            IConnectivityChecks c) : base(l, essentials, p, n, m, c)
        {
        }
    }
}
