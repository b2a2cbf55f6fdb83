/*
 * Returns scheduled autopay entries as a change-tracking response, with a correlation id, a
 * success flag, message and error lists, and a list of ScheduledInfo entries. The constructors
 * forward to ChangeTrackingRoot, and the second passes its tracking flags through. Scalar values
 * use Set with a true third argument, and lists are replaced through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments.Response
{
    public class AutoPayScheduledInfoResponse : ChangeTrackingRoot, IBaseResponse
    {
        public AutoPayScheduledInfoResponse() : base()
        {
        }

        public AutoPayScheduledInfoResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        #region Public / Protected Methods

        #endregion Public / Protected Methods

        #region Public / Protected Properties

        private string _correlationId;
        public string CorrelationId
        {
            get { return _correlationId; }
            set { Set(ref _correlationId, value, true); }
        }

        private bool _successful;
        public bool Successful
        {
            get { return _successful; }
            set { Set(ref _successful, value, true); }
        }

        private List<string> _messages = new List<string>();
        public List<string> Messages
        {
            get
            {
                return _messages;
            }
            set
            {
                SetDirty(ref _messages, value);
            }
        }

        /// <summary>
        /// Errors and Messages are separate lists, both initialized empty.
        /// </summary>
        private List<string> _errors = new List<string>();
        public List<string> Errors
        {
            get
            {
                return _errors;
            }
            set
            {
                SetDirty(ref _errors, value);
            }
        }

        /// <summary>
        /// Starts empty, so a response built without data still returns a usable list; each element
        /// is itself a ChangeTrackingRoot.
        /// </summary>
        private List<ScheduledInfo> _scheduledInfo = new List<ScheduledInfo>();
        public List<ScheduledInfo> ScheduledInfo
        {
            get
            {
                return _scheduledInfo;
            }
            set
            {
                SetDirty(ref _scheduledInfo, value);
            }
        }

        #endregion Public / Protected Properties
    }
}
