/*
 * Builds a help menu with two entries, an app FAQs page and a learning center link, and routes
 * taps on them. The FAQs entry pushes the questions view model, and any other entry opens the
 * learning center URI through the launcher. A separate command tries to dial the company phone.
 * When dialing fails, it copies the number to the clipboard and tells the user with a popup that a
 * background tap can close.
 */
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;
using Microsoft.Maui.ApplicationModel;
using static SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard.HamburgerMenuViewModel;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using ReactiveUI.Fody.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Faqs
{
    public class FaqsHelpViewModel : PolicyBaseViewModel
    {
        public readonly IEssentialsWrapper _essentialsService;
        private Command _onCallUsCommand;
        /// <summary>
        /// Each tuple holds a title, a fixed glyph string and the page type that
        /// NavigateToPageAsync branches on.
        /// </summary>
        [Reactive] public List<Tuple<string, string, MenuPageTypes>> MenuItems { get; set; }
        [Reactive] public Command OnMenuItemCommand { get; set; }
        public Command OnCallUsCommand { get => _onCallUsCommand; set { if (object.Equals(_onCallUsCommand, value)) { return; } _onCallUsCommand = value; this.RaisePropertyChanged(nameof(OnCallUsCommand)); } }

        public FaqsHelpViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m,
            IConnectivityChecks c, IDCardService idc) : base(l, essentials, p, n, m, c, idc)
        {
            // SetMenuOptions only reads AppSettings and resources, so it can run before
            // _essentialsService is assigned.
            SetMenuOptions();
            _essentialsService = Service<IEssentialsWrapper>();

            OnMenuItemCommand = new Command<Tuple<string, string, MenuPageTypes>>(async (x) =>
            {
                await NavigateToPageAsync(x);
            });

            OnCallUsCommand = new Command(async () =>
            {
                await CallBelmeTo();
            });
        }

        private async Task NavigateToPageAsync(Tuple<string, string, MenuPageTypes> menuPage)
        {
            // Only FaqsHelp is matched explicitly; every other page type, LearningCenter included,
            // falls through to the launcher call.
            if (menuPage.Item3 == MenuPageTypes.FaqsHelp)
            {
                await _navigationService.PushViewModel<FaqsQuestionsViewModel>();
            }
            else
            {
                await Launcher.OpenAsync(AppSettings.LearningCenterURI);
            }
        }


        private void SetMenuOptions()
        {
            var tempList = new List<Tuple<string, string, MenuPageTypes>>();

            // The title is built from the app name; for example, an AppName of "X" gives "X App
            // FAQs".
            string faqsTitle = $"{AppSettings.AppName} App FAQs";

            tempList.Add(Tuple.Create(faqsTitle, "\uf10b", MenuPageTypes.FaqsHelp));
            tempList.Add(Tuple.Create(AppResources.LearningCenter, "\uf19d", MenuPageTypes.LearningCenter));

            MenuItems = tempList;
        }

        private async Task CallBelmeTo()
        {
            // When PlacePhoneCall returns false, no call was placed, so the number is copied to
            // the clipboard for the user to dial by hand.
            if (!_essentialsService.PlacePhoneCall(AppSettings.CompanyPhone))
            {
                await _essentialsService.SendToClipboard(AppSettings.CompanyPhone);
                await _popupHelper.ShowPopup(new PopUpConfigModel()
                {
                    Title = AppResources.PageContentWordsNumberSentToClipboard,
                    Description = AppResources.PageContentWordsCannotDialPhone,
                    DescriptionTextType = TextType.Text,
                    ButtonMode = Constants.PopUpButtonMode.OneButton,
                    AcceptAction = () =>
                    {
                        HidePopup();
                    },
                    AcceptButtonTitle = AppResources.PageContentWordClose,
                    AllowBackgroundTapToClose = true
                });
            }
        }
    }
}
