/*
 * Holds a change-tracked availability result with two independent flags, ESignatureAvailable and
 * GoPaperlessAvailable, next to the success flag and message list that the other IBaseResponse
 * types here also carry. Each bool passes through the base's Set helper, while the list passes
 * through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Household
{
    public class ESignatureAvailabilityResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;

        /// <summary>
        /// Both availability flags start false, so if the producer never sets them, the response
        /// reports neither feature as available.
        /// </summary>
        private bool _esignatureAvailable;
        private bool _goPaperlessAvailable;
        private List<string> _messages = new List<string>();

        public ESignatureAvailabilityResponse() { }

        public ESignatureAvailabilityResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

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

        public bool ESignatureAvailable
        {
            get => _esignatureAvailable;
            set => Set(ref _esignatureAvailable, value);
        }

        public bool GoPaperlessAvailable
        {
            get => _goPaperlessAvailable;
            set => Set(ref _goPaperlessAvailable, value);
        }
    }
}
