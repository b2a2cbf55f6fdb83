/*
 * Holds a change-tracked response with a list of NotificationInfo items alongside the success flag
 * and message list; both lists start empty and are replaced through SetDirty, while the flag goes
 * through Set.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Notifications
{
    public class NotificationsResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;

        private List<string> _messages = new List<string>();

        private List<NotificationInfo> _notifications = new List<NotificationInfo>();

        public NotificationsResponse() { }

        public NotificationsResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

        public bool Successful
        {
            get => _successful;
            set => Set(ref _successful, value);
        }

        public List<string> Messages
        {
            get => _messages;
            set => SetDirty(ref _messages, value);
        }

        /// <summary>
        /// Adding to the returned list changes it in place without invoking the setter, and only
        /// assigning a new list goes through SetDirty.
        /// </summary>
        public List<NotificationInfo> Notifications
        {
            get => _notifications;
            set => SetDirty(ref _notifications, value);
        }
    }
}
