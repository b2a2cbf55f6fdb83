/*
 * Returns an autopay result as a change-tracking response: a correlation id and success flag,
 * message and error lists, two policy lists, and the stop rules that fired. The constructors
 * forward to ChangeTrackingRoot, and the second passes its tracking flags through. Scalar
 * properties go through Set with a true third argument, and each list is replaced through
 * SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments.Response
{
    public class AutoPayResponse : ChangeTrackingRoot, IBaseResponse
    {
        public AutoPayResponse() : base()
        {
        }

        public AutoPayResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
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
        /// Kept separate from Messages; both start empty, so callers can test Count without a null
        /// check unless null is assigned.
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
        /// Personal line and associated policies are held in two independent lists of the same
        /// Policy type; nothing in this class keeps them disjoint or in sync.
        /// </summary>
        private List<Policy> _personalLinePolicies = new List<Policy>();
        public List<Policy> PersonalLinePolicies
        {
            get
            {
                return _personalLinePolicies;
            }
            set
            {
                SetDirty(ref _personalLinePolicies, value);
            }
        }

        private List<Policy> _associatedPolicies = new List<Policy>();
        public List<Policy> AssociatedPolicies
        {
            get
            {
                return _associatedPolicies;
            }
            set
            {
                SetDirty(ref _associatedPolicies, value);
            }
        }

        /// <summary>
        /// Starts empty; each entry is a StopRulesFired object holding a rule number and a
        /// description.
        /// </summary>
        private List<StopRulesFired> _stopRulesFired = new List<StopRulesFired>();
        public List<StopRulesFired> StopRulesFired
        {
            get
            {
                return _stopRulesFired;
            }
            set
            {
                SetDirty(ref _stopRulesFired, value);
            }
        }

        #endregion Public / Protected Properties
    }
}
