/*
 * Holds the change-tracked result of recording an action, with a correlation id and an optional
 * error list in addition to the success flag and message list; the string and the bool go through
 * Set, and both lists go through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Household
{
    public class UpdateActionTakenResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;

        private string _correlationId;

        /// <summary>
        /// Unlike _messages, this list is not initialized, so Errors is null on a new instance and
        /// callers must check it before iterating or adding.
        /// </summary>
        private List<string>? _errors;

        private List<string> _messages = new List<string>();

        public UpdateActionTakenResponse() { }

        public UpdateActionTakenResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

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

        public string CorrelationId
        {
            get => _correlationId;
            set => Set(ref _correlationId, value);
        }

        public List<string>? Errors
        {
            get => _errors;
            set => SetDirty(ref _errors, value);
        }
    }
}
