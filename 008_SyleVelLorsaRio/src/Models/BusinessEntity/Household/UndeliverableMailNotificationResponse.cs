/*
 * Holds a change-tracked result with a flag for an undeliverable-mail notification and the named
 * addressee and named insured strings, beside the success flag and message list. The bools and
 * strings go through the base's Set helper, and the list goes through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Household
{
    public class UndeliverableMailNotificationResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;

        private bool _hasUndeliverableMailNotification;

        /// <summary>
        /// Both name fields are nullable and start null, and nothing here ties them to
        /// HasUndeliverableMailNotification, so a caller must handle null even when that flag is
        /// true.
        /// </summary>
        private string? _namedAddressee;

        private string? _namedInsured;

        private List<string> _messages = new List<string>();

        public UndeliverableMailNotificationResponse() { }

        public UndeliverableMailNotificationResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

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

        public bool HasUndeliverableMailNotification
        {
            get => _hasUndeliverableMailNotification;
            set => Set(ref _hasUndeliverableMailNotification, value);
        }

        public string? NamedAddressee
        {
            get => _namedAddressee;
            set => Set(ref _namedAddressee, value);
        }

        public string? NamedInsured
        {
            get => _namedInsured;
            set => Set(ref _namedInsured, value);
        }
    }
}
