/*
 * Holds one notification for the client as a bindable object whose Type, Message and Url setters
 * go through SetProperty, and a static factory builds it from a business-layer NotificationInfo.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Notifications;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Models;
using static SyleVel.LorsaRio.Models.Core.Constants.BusinessConstants;

namespace SyleVel.LorsaRio.Shared.Client.Features.Notifications
{
    public class NotificationModel : BindableObject, IFromBusinessEntity<NotificationInfo, NotificationModel>
    {
        private NotificationTypeEnum _type;
        private string _message;
        private string _url;

        public NotificationTypeEnum Type { get => _type; set => SetProperty(ref _type, value); }

        public string Message { get => _message; set => SetProperty(ref _message, value); }

        public string Url { get => _url; set => SetProperty(ref _url, value); }

        /// <summary>
        /// Copies the three fields straight across with no checks. A null entity throws when its
        /// properties are read, and no other field of the entity is carried over.
        /// </summary>
        public static NotificationModel FromBusinessEntity(NotificationInfo entity)
        {
            return new NotificationModel
            {
                Type = entity.Type,
                Message = entity.Message,
                Url = entity.Url
            };
        }
    }
}
