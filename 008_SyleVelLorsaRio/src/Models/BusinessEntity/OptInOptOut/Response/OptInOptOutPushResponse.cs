/*
 * Holds the change-tracked result of a push opt-in change: only a success flag set through the
 * base's Set helper and a message list, initially empty, set through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.OptInOptOut.Response
{
    public class OptInOptOutPushResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;

        private List<string> _messages = new List<string>();

        public OptInOptOutPushResponse() { }

        public OptInOptOutPushResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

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
