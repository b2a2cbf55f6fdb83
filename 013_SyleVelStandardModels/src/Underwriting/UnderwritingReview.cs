/*
 * Holds one underwriting review entry as a serializable change-tracking model. The entry covers an
 * agent and policy number, an endorsement number, business and doing-business-as names, a penalty
 * level, reasons for adding and disabling, and the date added. The entry also carries the driver
 * under review. Every property, including the nested Driver, is written through the base Set
 * helper with a true flag. The tracking constructor builds a default driver, and the parameterless
 * constructor does not.
 */
using System;
using SyleVel.Standard.Models.Drivers;

namespace SyleVel.Standard.Models.Underwriting
{
    [Serializable]
    public class UnderwritingReview : ChangeTrackingRoot
    {
        private int _agentId = default;
        private string _businessName = default;
        /// <summary>
        /// DateTime is not nullable, so DateAdded is DateTime.MinValue until it is set.
        /// </summary>
        private DateTime _dateAdded = default;
        private string _doingBusinessAs = default;
        private string _disableReason = default;
        private Driver _driver = default;
        private int _endorsementNumber = default;
        private string _penaltyLevel = default;
        private string _policyNumber = default;
        private string _reasonAdded = default;

        public UnderwritingReview()
            : base()
        {
        }

        public UnderwritingReview(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        {
            // The driver is always built with false and true, not with this review's own flags. On
            // the parameterless path Driver stays null until it is assigned.
            _driver = new Driver(false, true);
        }

        public int AgentId
        {
            get { return _agentId; }
            set { Set(ref _agentId, value, true, nameof(AgentId)); }
        }

        public string BusinessName
        {
            get { return _businessName; }
            set { Set(ref _businessName, value, true, nameof(BusinessName)); }
        }

        public DateTime DateAdded
        {
            get { return _dateAdded; }
            set { Set(ref _dateAdded, value, true, nameof(DateAdded)); }
        }

        public string DoingBusinessAs
        {
            get { return _doingBusinessAs; }
            set { Set(ref _doingBusinessAs, value, true, nameof(DoingBusinessAs)); }
        }

        public string DisableReason
        {
            get { return _disableReason; }
            set { Set(ref _disableReason, value, true, nameof(DisableReason)); }
        }

        public Driver Driver
        {
            get { return _driver; }
            // The whole Driver is replaced through Set with the same true flag as the scalar
            // fields, not through SetDirty.
            set { Set(ref _driver, value, true, nameof(Driver)); }
        }

        public int EndorsementNumber
        {
            get { return _endorsementNumber; }
            set { Set(ref _endorsementNumber, value, true, nameof(EndorsementNumber)); }
        }

        public string PenaltyLevel
        {
            get { return _penaltyLevel; }
            set { Set(ref _penaltyLevel, value, true, nameof(PenaltyLevel)); }
        }

        public string PolicyNumber
        {
            get { return _policyNumber; }
            set { Set(ref _policyNumber, value, true, nameof(PolicyNumber)); }
        }

        public string ReasonAdded
        {
            get { return _reasonAdded; }
            set { Set(ref _reasonAdded, value, true, nameof(ReasonAdded)); }
        }
    }
}
