/*
 * Holds a change-tracked enrollment result with one success flag set through Set and an initially
 * empty message list set through SetDirty, unlike the Household version, which adds IsSuccessful.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Paperless
{
    public class EnrollGoPaperlessResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;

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

        public List<string> Messages
        {
            get => _messages;
            set => SetDirty(ref _messages, value);
        }
    }
}
