/*
 * Carries a chat availability answer to the client as bindable properties. FromBusinessEntity
 * copies a ChatAvailabilityResponse into a new instance, and Click2ChatService returns that
 * instance as the Value of its availability response.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Click2Chat;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Models;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Shared.Client.Features.Click2Chat
{
    public class Click2ChatModel : BindableObject, IFromBusinessEntity<ChatAvailabilityResponse, Click2ChatModel>
    {
        private string _url;
        private bool _isAgentAvailable;
        private bool _isNormalBusinessHours;
        private int _estimatedWaitTime;
        private List<string> _unavailableReasons;
        private string _token;

        public string Url
        {
            get { return _url; }
            set { SetProperty(ref _url, value); }
        }

        /// <summary>
        /// Agent availability and normal business hours are two separate flags, each set only from
        /// the response.
        /// </summary>
        public bool IsAgentAvailable
        {
            get { return _isAgentAvailable; }
            set { SetProperty(ref _isAgentAvailable, value); }
        }

        public bool IsNormalBusinessHours
        {
            get { return _isNormalBusinessHours; }
            set { SetProperty(ref _isNormalBusinessHours, value); }
        }

        /// <summary>
        /// Holds the response's EstimatedWaitTime number as given, with no unit conversion.
        /// </summary>
        public int EstimatedWaitTime
        {
            get { return _estimatedWaitTime; }
            set { SetProperty(ref _estimatedWaitTime, value); }
        }

        public List<string> UnavailableReasons
        {
            get { return _unavailableReasons; }
            set { SetProperty(ref _unavailableReasons, value); }
        }

        /// <summary>
        /// Holds the ChatToken from the availability response; nothing in this class reads or
        /// checks it.
        /// </summary>
        public string Token
        {
            get { return _token; }
            set { SetProperty(ref _token, value); }
        }

        /// <summary>
        /// Two names differ between the types: Click2ChatURL becomes Url and ChatToken becomes
        /// Token, while the other four fields keep their names. No field is checked or defaulted,
        /// so whatever the response holds, nulls included, is what the model holds.
        /// </summary>
        public static Click2ChatModel FromBusinessEntity(ChatAvailabilityResponse entity) => new Click2ChatModel
        {
            Url = entity.Click2ChatURL,
            EstimatedWaitTime = entity.EstimatedWaitTime,
            IsAgentAvailable = entity.IsAgentAvailable,
            IsNormalBusinessHours = entity.IsNormalBusinessHours,
            UnavailableReasons = entity.UnavailableReasons,
            Token = entity.ChatToken
        };
    }
}
