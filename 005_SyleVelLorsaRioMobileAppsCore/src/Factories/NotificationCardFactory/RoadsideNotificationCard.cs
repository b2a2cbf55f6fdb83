/*
 * Builds the card that lets the user resume a roadside assistance request already in progress.
 * CreateAsync constructs the card and runs InitializeAsync, which resolves the logging service and
 * sets fixed resource texts plus a button action. When tapped, the action logs the click and reads
 * the saved status from the session store under "RoadsideResumeData". It then navigates to the
 * drop-off confirmation screen with that status's call id, or shows a one-button error popup when
 * no usable status is stored.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews.Models;
using SyleVel.LorsaRio.Shared.Client.Features.RoadSideAssistance;
namespace SyleVel.LorsaRio.MobileApps.Core.Factories.NotificationCardFactory
{

    /// <summary>
    /// Provides a factory for creating instances of roadside notification card.
    /// </summary>
    public class RoadsideNotificationCard : NotificationCardModel
    {
        /// <summary>
        /// Assigned only in InitializeAsync, so ContinueRoadsideActivity relies on the card having
        /// been created through CreateAsync.
        /// </summary>
        private ILoggingService LoggingService;

        private RoadsideNotificationCard(NotificationType cardType)
        {
        }

        public static Task<RoadsideNotificationCard> CreateAsync(NotificationType cardType)
        {
            var result = new RoadsideNotificationCard(cardType);
            return result.InitializeAsync();
        }

        /// <summary>
        /// Nothing here is awaited, so the method runs synchronously and returns an already
        /// completed task.
        /// </summary>
        private async Task<RoadsideNotificationCard> InitializeAsync()
        {
            LoggingService = App.Services.GetService<ILoggingService>();
            Title = AppResources.RoadsideResumeTitle;
            Description = AppResources.RoadsideResumeMessage;
            CardType = NotificationType.RoadsideInProgress;
            ButtonTitle = AppResources.RoadsideResumeButtonText;
            ButtonType = ButtonType.Regular;
            ButtonAction = async () =>
            {
                await ContinueRoadsideActivity();
            };

            return this;
        }

        private async Task ContinueRoadsideActivity()
        {
            LoggingService.LogEvent(LogEventNames.Roadside_GetStatus_Click);
            var serviceStatusResponse = await _stateManagerContainer.Session.GetAsync<ServiceStatusResponseModel>("RoadsideResumeData");
            // Missing session data or an empty CallIDX means there is nothing to resume. In that
            // case the user sees the error popup and no navigation happens.
            if (serviceStatusResponse == null || string.IsNullOrEmpty(serviceStatusResponse.CallIDX))
            {
                ShowError();
                return;
            }

            // Only CallIDX is carried over from the stored status, and RequestID is left empty.
            var model = new RoadSideCustomerResponseModel
            {
                RequestID = string.Empty,
                CallIDX = serviceStatusResponse.CallIDX
            };

            await _navigationService.PushViewModel<RoadSideConfirmDropViewModel>(model, true, false);
        }

        private void ShowError()
        {
            // The popup closes either from its single OK button or from a tap on the background.
            _popupHelper.ShowPopup(new PopUpConfigModel
            {
                Title = AppResources.UnexpectedErrorOccured,
                DescriptionTextType = TextType.Text,
                ButtonMode = Constants.PopUpButtonMode.OneButton,
                AcceptAction = () =>
                {
                    _popupHelper.HidePopup();
                },
                AcceptButtonTitle = "OK",
                AllowBackgroundTapToClose = true
            });
        }
    }
}
