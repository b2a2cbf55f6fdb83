/*
 * Holds the change-tracked result of an automatic-payment operation: only a success flag through
 * the base's Set helper and a message list through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Household.Response
{
    public class AutoPayResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;

        /// <summary>
        /// The list starts empty rather than null, so reading Messages on a fresh instance needs no
        /// null check until someone assigns null.
        /// </summary>
        private List<string> _messages = new List<string>();

        public AutoPayResponse() { }

        public AutoPayResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

        public bool Successful
        {
            get => _successful;
            set => Set(ref _successful, value);
        }

        public List<string>? Messages
        {
            get => _messages;
            set => SetDirty(ref _messages, value);
        }
    }
}
