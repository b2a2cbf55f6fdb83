/*
 * Holds a change-tracked enrollment result with two separate success flags, Successful and
 * IsSuccessful, plus a message list; both flags use the base's Set helper and the list uses
 * SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Household
{
    public class EnrollGoPaperlessResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;

        private bool _isSuccessful;

        private List<string> _messages = new List<string>();

        public EnrollGoPaperlessResponse()
        { }

        public EnrollGoPaperlessResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        { }

        public bool Successful
        {
            get => _successful;
            set => Set(ref _successful, value);
        }

        /// <summary>
        /// IsSuccessful is backed by its own field, so setting it does not change Successful, and
        /// setting Successful does not change it.
        /// </summary>
        public bool IsSuccessful
        {
            get => _isSuccessful;
            set => Set(ref _isSuccessful, value);
        }

        public List<string>? Messages
        {
            get => _messages;
            set => SetDirty(ref _messages, value);
        }
    }
}
