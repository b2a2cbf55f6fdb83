/*
 * Describes a notification card's text, icon and button fields. The button is offered both as a
 * plain Action and as a ReactiveCommand, and GetCard yields a NotificationCardModel.
 */
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews.Models;
using ReactiveUI;
using System.Reactive;

namespace SyleVel.LorsaRio.MobileApps.Core.Factories.NotificationCardFactory
{
    public interface INotificationCard
    {
        #region Card Properties
        string Title { get; set; }
        string SubHeader { get; set; }
        string Description { get; set; }
        string FAImage { get; set; }
        string ButtonTitle { get; set; }
        /// <summary>
        /// Nullable, so a card may carry no action; ButtonCommand is a separate member, so the two
        /// need not agree.
        /// </summary>
        Action? ButtonAction { get; set; }
        ButtonType ButtonType { get; set; }
        bool UseFA { get; set; }
        NotificationType CardType { get; set; }
        ReactiveCommand<Unit, Unit> ButtonCommand { get; set; }
        #endregion

        NotificationCardModel GetCard();
    }
}
