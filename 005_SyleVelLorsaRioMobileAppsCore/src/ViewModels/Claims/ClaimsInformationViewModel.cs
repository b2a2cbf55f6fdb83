using System.Windows.Input;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using CommunityToolkit.Maui.Converters;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using CommunityToolkit.Maui.Core.Extensions;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using ReactiveUI.Fody.Helpers;
using LogEventNames = SyleVel.LorsaRio.MobileApps.Core.Helpers.LogEventNames;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Claims
{
    /// <summary>
    /// Shows the claims portal link and contact option; it receives the portal URL from the
    /// previous page and does not fetch it itself.
    /// </summary>
    public class ClaimsInformationViewModel : PolicyBaseViewModel
    {
        #region Fields

        private ICommand _websiteLinkCommand;
        private ICommand _contactClaimsCommand;

        [Reactive]
        public Uri ClaimsSiteUrl { get; set; }

        public readonly IEssentialsWrapper _essentialsService;
        #endregion
        
        public ClaimsInformationViewModel(ILoggingService l, IEssentialsWrapper essentials,
            IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc)
            : base(l, essentials, p, n, m, c, idc)
        {
            PageState = LayoutState.Loading;
            Title = AppSettings.ClaimsTitle;
            _essentialsService = essentials;
        }

        #region Overrides

        /// <summary>
        /// Retrieves the claims portal url that is passed to the page.
        /// This is done here for better performance (and not in the
        /// on appearing).
        /// </summary>
        /// <param name="initData"></param>
        /// <returns></returns>
        public override async Task Init(NavModel initData)
        {
            try
            {
                await base.Init(initData);

                // Data must be a Uri or null; a null Data makes the browser link open nothing
                // useful, and any other type throws and lands in the catch.
                ClaimsSiteUrl = (Uri)initData.Data;
            }
            catch (Exception)
            {
                // Display something went wrong message

                PageState = LayoutState.Error;
            }
            finally
            {
                // Runs after the catch too, so the Error state set there is kept; otherwise
                // the page ends in None.
                if (PageState != LayoutState.Error)
                    PageState = LayoutState.None;
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Website link command.
        /// </summary>
        public ICommand WebsiteLinkCommand => _websiteLinkCommand ?? (_websiteLinkCommand = new Command(async () =>
        {
            LoggingService.LogEvent(LogEventNames.Claims_Expect_Online);
            
            // Opens ClaimsSiteUrl as passed in; no null check is made here, unlike the landing
            // page link.
            await _essentials.OpenBrowser(ClaimsSiteUrl);
        }));

        /// <summary>
        /// The contact claims command.
        /// </summary>
        /// <value>The contact claims command.</value>
        public ICommand ContactClaimsCommand
            => _contactClaimsCommand ?? (_contactClaimsCommand = new Command(async () => await NavigateToContactClaimsPage()));

        #endregion

        #region Navigation

        private async Task NavigateToContactClaimsPage()
        {
            LoggingService.LogEvent(LogEventNames.Claims_Home_Contact_Claims);
            await _navigationService.PushViewModel<ContactClaimsViewModel>();
        }

        #endregion
    }
}
