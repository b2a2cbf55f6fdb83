/*
 * Builds the notification card for a cancelled policy's reinstatement states. Callers go through
 * CreateAsync, whose private constructor resolves the network cache and notification tracking
 * service from the app's service container, and then await InitializeAsync. That method loads the
 * current policy and its reinstatement details, then fills in the card's title, texts, button and
 * phone-number flags for the requested NotificationType. Each case except ReinstateCurrentPolicy
 * sets CardType to ReinstatementCard, whatever type was requested. Button actions are closures
 * that run only when the user taps the button.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Reinstatement;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews.Models;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Features.Policy;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.ReinstatementDetails;

namespace SyleVel.LorsaRio.MobileApps.Core.Factories.NotificationCardFactory
{
    /// <summary>
    /// Provides a factory for creating instances of reinstatement notification card.
    /// </summary>
    public class ReinstatementNotificationCard : NotificationCardModel
    {
        /// <summary>
        /// Both fields are resolved from App.Services when the card is constructed, and
        /// InitializeAsync and the button closures use them. GetService returns null for a service
        /// that is not registered.
        /// </summary>
        public readonly INetworkCache _networkCache;
        public readonly INotificationTrackingService _notificationService;

        private ReinstatementNotificationCard(NotificationType cardType)
        {
            _networkCache = App.Services.GetService<INetworkCache>();
            _notificationService = App.Services.GetService<INotificationTrackingService>();
        }

        /// <summary>
        /// The constructor is private, so this is the only way to get a card. The returned task
        /// finishes only after the policy lookup and property setup are done.
        /// </summary>
        public static Task<ReinstatementNotificationCard> CreateAsync(NotificationType cardType)
        {
            var result = new ReinstatementNotificationCard(cardType);
            return result.InitializeAsync(cardType);
        }

        private async Task<ReinstatementNotificationCard> InitializeAsync(NotificationType cardType)
        {
            // policy may be null; the details lookup below is skipped in that case, and the later
            // policy != null tests guard the remaining uses.
            var policy = await PolicyHelpers.GetCurrentOrDefaultPolicy();
            var reinstatementDetails = policy != null
                ? await this._networkCache.GetReinstatementDetailsAsync(policy.GetRootPolicyNumber())
                : null;
            // Any NotificationType without a case leaves every card property at its default.
            switch (cardType)
            {
                case NotificationType.ReinstatementCancelled:
                    Title = AppResources.PolicyCancelledMessage;
                    Description = AppResources.Policy_Re_Establishment_Message;
                    CardType = NotificationType.ReinstatementCard;
                    IsPhoneNumberVisible = true;
                    IsButtonVisible = false;

                    // For both JALTARIX brands, an agency-channel policy swaps the phone number
                    // for the button. For example, a policy with Channel.Agency ends with
                    // IsPhoneNumberVisible false and IsButtonVisible true. Without a policy, the
                    // values set just above remain.
                    if (App.IsBrandJALTARIX || App.IsBrandJALTARIX360)
                    {
                        if (policy != null)
                        {
                            IsPhoneNumberVisible = !(policy.DistributionChannel == Channel.Agency);
                            IsButtonVisible = !IsPhoneNumberVisible;
                        }
                    }

                    break;
                case NotificationType.GetNewQuote:
                    Title = AppResources.PolicyCancelledMessage;
                    SubHeader = AppResources.NoCoverageQuoteMessage;
                    CardType = NotificationType.ReinstatementCard;
                    ButtonTitle = AppResources.GetNewQuoteText;
                    ButtonType = ButtonType.Regular;
                    IsButtonVisible = true;
                    IsPhoneNumberVisible = false;
                    // Opens the configured company website through the essentials service when the
                    // button is tapped.
                    ButtonAction = async () =>
                    {
                        await _essentialsService.OpenBrowser(new Uri(App.Settings.CompanyWebsiteUrl));
                    };
                    break;
                case NotificationType.ReinstatementNotEligable:
                    Title = App.Settings.CallCustomerServiceMessage;
                    Description = string.Empty;
                    // Falls back to an empty sub-header when there is no policy, no details
                    // response, or no Value in it.
                    SubHeader = reinstatementDetails?.Value?.NotificationMessage ?? string.Empty;
                    CardType = NotificationType.ReinstatementCard;
                    ButtonTitle = App.Settings.CustomerServicePhone;
                    ButtonType = ButtonType.Link;
                    IsButtonVisible = true;
                    IsPhoneNumberVisible = false;
                    ButtonAction = () =>
                    {
                        _essentialsService.PlacePhoneCall(App.Settings.CompanyPhone);
                    };
                    break;
                case NotificationType.ReinstatementEligable:
                    Title = AppResources.PolicyCancelledMessage;
                    Description = AppResources.NoCoverageReinstatePolicyMessage;
                    // The day count comes from the details, or is 0 when they are missing. For
                    // example, 14 eligibility days gives "14 days left to reinstate your policy".
                    SubHeader = $"{reinstatementDetails?.Value?.ReinstatementEligibilityDays ?? 0} days left to reinstate your policy";
                    UseFA = true;
                    CardType = NotificationType.ReinstatementCard;
                    ButtonTitle = AppResources.RequestReinstatementText;
                    ButtonType = ButtonType.Regular;
                    ButtonAction = () =>
                    {
                        // Tapping pushes the reinstatement flow onto the navigation stack.
                        _navigationService.PushViewModel<ReinstatementViewModel>(true, false, false);
                    };
                    IsButtonVisible = true;
                    IsPhoneNumberVisible = false;
                    break;
                case NotificationType.ReinstatementSuccess:
                    // The date is read from the tracking service when the card is built. It is
                    // then formatted with the full month name, a two-digit day and a four-digit
                    // year.
                    var lastCancellation = _notificationService.LastKnownCancellationDate;
                    Title = AppResources.SuccessfulReinstatement;
                    Description = $"{AppResources.ReinstatementEffectiveDate} {lastCancellation:MMMM dd, yyyy}";
                    SubHeader = App.Settings.ReinstatementTapToCallMessage;
                    UseFA = false;
                    IsButtonVisible = false;
                    IsPhoneNumberVisible = true;
                    CardType = NotificationType.ReinstatementCard;
                    ButtonTitle = AppResources.RequestReinstatementText;
                    ButtonType = ButtonType.Regular;
                    ButtonAction = () =>
                    {
                        _essentialsService.PlacePhoneCall(App.Settings.CompanyPhone);
                    };
                    // Unlike the cancelled case, only JALTARIX (not JALTARIX360) hides the phone
                    // number for agency policies, and the button visibility is left unchanged.
                    if (App.IsBrandJALTARIX)
                    {
                        if (policy != null)
                        {
                            IsPhoneNumberVisible = !(policy.DistributionChannel == Channel.Agency);
                        }
                    }

                    break;
                // No properties are set here, so the card keeps its defaults, including the
                // default CardType.
                case NotificationType.ReinstateCurrentPolicy:
                    break;
            }

            // The same instance is returned, so the caller receives the fully populated card.
            return this;
        }
    }
}
