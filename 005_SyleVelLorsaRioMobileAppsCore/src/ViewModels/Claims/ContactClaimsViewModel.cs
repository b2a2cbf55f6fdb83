/*
 * Backs the contact claims page, whose one command dials the claims department number. If the
 * device cannot place the call, a two-button popup offers to copy the number. Accepting copies it
 * to the clipboard and then shows a one-button confirmation. Only a successful dial logs the
 * Contact_Claims_Call event.
 */
using Microsoft.Maui.ApplicationModel.Communication;
using System.Windows.Input;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using CommunityToolkit.Maui.Converters;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using LogEventNames = SyleVel.LorsaRio.MobileApps.Core.Helpers.LogEventNames;
using ReactiveUI.Fody.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Claims
{
    public class ContactClaimsViewModel : PolicyBaseViewModel
    {
        #region Fields
        /// <summary>
        /// Filled in the constructor from the Service&lt;T&gt; lookup, not from the essentials
        /// constructor parameter.
        /// </summary>
        public readonly IEssentialsWrapper _essentialsService;

        private ICommand _placeCallCommand;
        #endregion

        #region Commands

        /// <summary>
        /// Gets the place call command.
        /// </summary>
        /// <value>The place call command.</value>
        public ICommand PlaceCallCommand => _placeCallCommand ?? (_placeCallCommand = new Command(ExecutePlaceCallCommand));

        #endregion

        #region Constructors

        public ContactClaimsViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n,
            IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc) : base(l, essentials, p, n, m, c, idc)
        {
            Title = AppSettings.ClaimsTitle;
            _essentialsService = Service<IEssentialsWrapper>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Executes the call place command.
        /// </summary>
        private async void ExecutePlaceCallCommand()
        {
            // PlacePhoneCall returning false, for example on a device that cannot dial, sends the
            // flow into the clipboard popups instead of logging.
            if (!_essentialsService.PlacePhoneCall(AppSettings.ClaimsDepartmentPhone))
            {
                await _popupHelper.ShowPopup(new PopUpConfigModel
                {
                    Title = AppResources.PageContentWordsNumberSentToClipboard,
                    Description = AppResources.PageContentWordsCannotDialPhone,
                    DescriptionTextType = TextType.Text,
                    ButtonMode = Constants.PopUpButtonMode.TwoButtons,
                    DeclineAction = () => _popupHelper.HidePopup(),
                    DeclineButtonTitle = AppResources.CancelButtonText,
                    AcceptButtonTitle = AppResources.PageContentWordCall,
                    AcceptAction = async () =>
                    {
                        // The first popup is hidden before the clipboard write so that the
                        // confirmation popup does not stack on top of it.
                        _popupHelper.HidePopup();
                        await _essentialsService.SendToClipboard(AppSettings.ClaimsDepartmentPhone);
                        await _popupHelper.ShowPopup(new PopUpConfigModel
                        {
                            Title = AppResources.PageContentWordsNumberSentToClipboard,
                            Description = AppResources.PageContentWordsCannotDialPhone,
                            DescriptionTextType = TextType.Text,
                            ButtonMode = Constants.PopUpButtonMode.OneButton,
                            AcceptAction = () => _popupHelper.HidePopup(),
                            AcceptButtonTitle = AppResources.PageContentWordClose,
                            AllowBackgroundTapToClose = true
                        });
                    },
                    AllowBackgroundTapToClose = true
                });
                
            }
            else
            {
                // Logged only when the dial succeeds, unlike the landing page, which logs before
                // dialing.
                LoggingService.LogEvent(LogEventNames.Contact_Claims_Call);
            }
        }

        #endregion
        
    }
}
