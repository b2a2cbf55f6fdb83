/*
 * Holds the change-tracked result of a paperless confirmation: the class derives from
 * ChangeTrackingRoot and implements IBaseResponse, routing the success flag through the base's Set
 * helper and the message list through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Household
{
    public class ConfirmGoPaperlessResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;

        private bool _isSuccessful;

        /// <summary>
        /// The list starts empty, so Messages is non-null on a new instance until a caller assigns
        /// another list.
        /// </summary>
        private List<string> _messages = new List<string>();

        public ConfirmGoPaperlessResponse() { }

        /// <summary>
        /// Passes both flags straight to the ChangeTrackingRoot constructor, while the
        /// parameterless constructor relies on that base's own parameterless one.
        /// </summary>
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
