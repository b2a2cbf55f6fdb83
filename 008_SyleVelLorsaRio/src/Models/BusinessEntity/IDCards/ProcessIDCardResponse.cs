/*
 * Holds the change-tracked result of an ID-card print submission, returning a status string and a
 * Guid job id beside the success flag and message list; the status and id go through Set, and the
 * list goes through SetDirty.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.IDCards
{
    public class ProcessIDCardResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;

        private string _printSubmissionStatus;

        /// <summary>
        /// Guid is a value type, so JobId cannot be null and a caller cannot use null to tell that
        /// no id was set.
        /// </summary>
        private Guid _jobId;

        private List<string> _messages = new List<string>();

        public ProcessIDCardResponse() { }

        public ProcessIDCardResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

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

        public string PrintSubmissionStatus
        {
            get => _printSubmissionStatus;
            set => Set(ref _printSubmissionStatus, value);
        }

        public Guid JobId
        {
            get => _jobId;
            set => Set(ref _jobId, value);
        }
    }
}
