/*
 * Holds one change-tracked notification with a NotificationTypeEnum type, a message and a URL,
 * each set through the base's Set helper. Unlike the response types, it does not implement
 * IBaseResponse and has no JsonProperty names.
 */
using SyleVel.LorsaRio.Models.Enums;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Notifications
{
    public class NotificationInfo : ChangeTrackingRoot
    {
        private NotificationTypeEnum _type;

        private string _message;

        private string _url;

        public NotificationInfo() { }

        public NotificationInfo(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

        public NotificationTypeEnum Type
        {
            get => _type;
            set => Set(ref _type, value);
        }

        public string Message
        {
            get => _message;
            set => Set(ref _message, value);
        }

        public string Url
        {
            get => _url;
            set => Set(ref _url, value);
        }
    }
}
