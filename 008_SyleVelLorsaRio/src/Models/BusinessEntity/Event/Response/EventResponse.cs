/*
 * A bare response with only a success flag and a message list; Messages starts empty and is
 * replaced through SetDirty, while Successful uses Set.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Extentions.Common;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Event.Response
{
    public class EventResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;
        private List<string> _messages = new List<string>();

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

    }
}
