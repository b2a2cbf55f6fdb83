/*
 * Defines the data model behind a home-screen notification card. It holds enums for button style
 * and card kind, and a reactive model whose command invokes a settable action. Services come from
 * the app's service provider each time an instance is constructed.
 */
using System.Reactive;
using Microsoft.Extensions.DependencyInjection;
using ReactiveUI;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Factories.NotificationCardFactory;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews.Models
{
    /// <summary>
    /// Link-styled or regular button; the model only stores this choice.
    /// </summary>
    public enum ButtonType
    {
        Link,
        Regular
    }

    /// <summary>
    /// Card kinds, held in NotificationCardModel.CardType.
    /// </summary>
    public enum NotificationType
    {
        PaymentDue,
        MultiplePaymentsDue,
        ReinstatementCard,
        ReinstatementCancelled,
        ReinstatementSuccess,
        ReinstatementNotEligable,
        ReinstateCurrentPolicy,
        GetNewQuote,
        ESign,
        ESignNoDaysLeft,
        ESignPastDue,
        ESignTimeout,
        ESignCancel,
        ESignComplete,
        ESignRequired,
        ESignDeclined,
        ReinstatementEligable,
        RoadsideInProgress,
        PolicyLapsed,
        PreviousTermBalanceDue,
        CurrentPolicy,
        PolicyExpired,
        GoPaperless,
        RenewalTerm
    };


    /// <summary>
    /// The card shown on the home screen; each card class fills it in and NotificationCardContentView
    /// binds to it. ButtonCommand runs the card's ButtonAction.
    /// </summary>
    public class NotificationCardModel : ReactiveObject, INotificationCard
    {
        /// <summary>
        /// Field initializers resolve each service once per instance from App.Services. GetService
        /// returns null for an unregistered service, and the field then stays null.
        /// </summary>
        protected readonly StateManagerContainer _stateManagerContainer = App.Services.GetService<StateManagerContainer>();
        protected readonly IPopUpHelper _popupHelper = App.Services.GetService<IPopUpHelper>();
        protected readonly IEssentialsWrapper _essentialsService = App.Services.GetService<IEssentialsWrapper>();
        protected readonly INavigationService _navigationService = App.Services.GetService<INavigationService>();

        public NotificationCardModel()
        {
            // ButtonAction is read when the command executes, not at construction, so an action
            // assigned later is still used. If it is null, executing does nothing.
            ButtonCommand = ReactiveCommand.Create(() => ButtonAction?.Invoke());
        }

        public string Title { get; set; }
        public string SubHeader { get; set; }
        public string Description { get; set; }
        public string FAImage { get; set; }
        public string ButtonTitle { get; set; }
        public Action? ButtonAction { get; set; }
        public ButtonType ButtonType { get; set; }
        public bool UseFA { get; set; }
        public NotificationType CardType { get; set; }
        /// <summary>
        /// The setter is public, so replacing this command drops the link to ButtonAction made in
        /// the constructor.
        /// </summary>
        public ReactiveCommand<Unit, Unit> ButtonCommand { get; set; }
        /// <summary>
        /// Defaults to true, so a card hides its button only by setting this to false.
        /// </summary>
        public bool IsButtonVisible { get; set; } = true;
        public bool IsPhoneNumberVisible { get; set; }
        /// <summary>
        /// Reads App.Settings on each access instead of capturing it at construction.
        /// </summary>
        public IAppSettings AppSettings => App.Settings;

        /// <summary>
        /// Returns this same instance, not a copy, so changes made through the result affect this
        /// card.
        /// </summary>
        public NotificationCardModel GetCard() => this;
    }
}
