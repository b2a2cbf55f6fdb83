/*
 * Flattens an insured-to-policy link into one record: identifiers, a line-of-business code, audit
 * fields, an inline address, the insured's name and phone, and the policy's effective and
 * expiration dates. Every value is nullable or a string, so an unset value reads as null rather
 * than zero or DateTime.MinValue. Each property returns its field and assigns through the Set
 * helper from ChangeTrackingRoot, and the two-argument constructor hands its tracking flags to
 * that base.
 */
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class InsuredLinkPolicy : ChangeTrackingRoot
    {
        #region Fields

        /// <summary>
        /// Nullable, so a missing link ID stays null; nothing in this class assigns it.
        /// </summary>
        private int? _linkId;

        private int? _insEmployeeNum;

        private int? _policyId;

        /// <summary>
        /// PolicyID holds a numeric ID while Policy holds a string. The class keeps both and never
        /// derives one from the other, so callers must set each.
        /// </summary>
        private string _policy;

        private string _lob;

        private int? _insId;

        /// <summary>
        /// DateCreated, DateUpdated and LastUpdateUser are plain settable values. Nothing in this
        /// class stamps them, so whoever fills the record must set them.
        /// </summary>
        private DateTime? _dateCreated;

        private DateTime? _dateUpdated;

        private string _lastUpdateUser;

        private int? _masterAccountId;

        /// <summary>
        /// The address is stored inline as Address1, Address2, City, State and ZipCode rather than
        /// as one of the address types in this namespace.
        /// </summary>
        private string _address1;

        private string _address2;

        private string _city;

        private string _state;

        private string _zipCode;

        private string _fullName;

        private DateTime? _effectiveDate;

        /// <summary>
        /// EffectiveDate and ExpirationDate are not compared here, so an expiration earlier than
        /// the effective date is accepted unchanged.
        /// </summary>
        private DateTime? _expirationDate;

        private string _phone;

        #endregion

        #region Constructors

        public InsuredLinkPolicy() { }

        public InsuredLinkPolicy(bool trackChanges, bool isIgnorePropertyChanged) :
            base(trackChanges, isIgnorePropertyChanged) { }

        #endregion

        #region Properties
        public int? LinkID
        {
            get => _linkId;

            set => Set(ref _linkId, value);
        }

        public int? InsEmployeeNum
        {
            get => _insEmployeeNum;

            set => Set(ref _insEmployeeNum, value);
        }

        public int? PolicyID
        {
            get => _policyId;

            set => Set(ref _policyId, value);
        }

        public string Policy
        {
            get => _policy;

            set => Set(ref _policy, value);
        }

        public string LOB
        {
            get => _lob;

            set => Set(ref _lob, value);
        }

        public int? InsID
        {
            get => _insId;

            set => Set(ref _insId, value);
        }

        public DateTime? DateCreated
        {
            get => _dateCreated;

            set => Set(ref _dateCreated, value);
        }

        public DateTime? DateUpdated
        {
            get => _dateUpdated;

            set => Set(ref _dateUpdated, value);
        }

        public string LastUpdateUser
        {
            get => _lastUpdateUser;

            set => Set(ref _lastUpdateUser, value);
        }

        public int? MasterAccountID
        {
            get => _masterAccountId;

            set => Set(ref _masterAccountId, value);
        }

        public string Address1
        {
            get => _address1;

            set => Set(ref _address1, value);
        }

        public string Address2
        {
            get => _address2;

            set => Set(ref _address2, value);
        }

        public string City
        {
            get => _city;

            set => Set(ref _city, value);
        }

        public string State
        {
            get => _state;

            set => Set(ref _state, value);
        }

        public string ZipCode
        {
            get => _zipCode;

            set => Set(ref _zipCode, value);
        }

        public string FullName
        {
            get => _fullName;

            set => Set(ref _fullName, value);
        }

        public DateTime? EffectiveDate
        {
            get => _effectiveDate;

            set => Set(ref _effectiveDate, value);
        }

        public DateTime? ExpirationDate
        {
            get => _expirationDate;

            set => Set(ref _expirationDate, value);
        }

        public string Phone
        {
            get => _phone;

            set => Set(ref _phone, value);
        }
        #endregion


    }
}
