/*
 * Holds a change-tracked confirmation result with a success flag set through Set and an initially
 * empty message list set through SetDirty. Unlike the Household class of the same name, it has no
 * second success field.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Paperless
{
    public class ConfirmGoPaperlessResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;

        private List<string> _messages = new List<string>();

        public ConfirmGoPaperlessResponse() { }

        public ConfirmGoPaperlessResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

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
