/*
 * Represents one phone entry: its number forms, type, priority, owning unit, deletion flag and
 * four consent flags covering marketing and service calls and texts. Each property returns its
 * field and writes through the Set helper from ChangeTrackingRoot. The two-argument constructor
 * hands its tracking flags to that base. No property derives another, so whoever sets these values
 * must keep related ones consistent.
 */
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class PhoneNumber : ChangeTrackingRoot
    {
        #region Fields

        /// <summary>
        /// The four consent flags are bool?, which leaves null as a third state apart from an
        /// explicit false.
        /// </summary>
        private bool? _allowMarketingCalls;

        private bool? _allowMarketingTexts;

        private bool? _allowServiceCalls;

        private bool? _allowServiceTexts;

        private string _number;

        /// <summary>
        /// Stored separately from Number and CountryCode; setting either of those does not rebuild
        /// it.
        /// </summary>
        private string _fullNumber;

        private string _countryCode;

        private string _phoneNumberId;

        /// <summary>
        /// Nullable, and nothing in this class orders phone entries by it or checks it for
        /// duplicates.
        /// </summary>
        private int? _priority;

        private string _type;

        private int? _unitId;

        private string _unitTypeCode;

        private bool? _isDeleted;

        private string _PhoneName;

        #endregion

        #region Constructors

        public PhoneNumber() { }

        public PhoneNumber(bool trackChanges, bool isIgnorePropertyChanged) :
            base(trackChanges, isIgnorePropertyChanged) { }

        #endregion

        #region Properties
        public bool? AllowMarketingCalls
        {
            get => _allowMarketingCalls;

            set => Set(ref _allowMarketingCalls, value);
        }

        public bool? AllowMarketingTexts
        {
            get => _allowMarketingTexts;

            set => Set(ref _allowMarketingTexts, value);
        }

        public bool? AllowServiceCalls
        {
            get => _allowServiceCalls;

            set => Set(ref _allowServiceCalls, value);
        }

        public bool? AllowServiceTexts
        {
            get => _allowServiceTexts;

            set => Set(ref _allowServiceTexts, value);
        }

        public string Number
        {
            get => _number;

            set => Set(ref _number, value);
        }

        public string CountryCode
        {
            get => _countryCode;

            set => Set(ref _countryCode, value);
        }

        public string FullNumber
        {
            get => _fullNumber;

            set => Set(ref _fullNumber, value);
        }

        public string PhoneNumberId
        {
            get => _phoneNumberId;

            set => Set(ref _phoneNumberId, value);
        }

        public int? Priority
        {
            get => _priority;

            set => Set(ref _priority, value);
        }

        public string Type
        {
            get => _type;

            set => Set(ref _type, value);
        }

        public int? UnitId
        {
            get => _unitId;

            set => Set(ref _unitId, value);
        }

        public string UnitTypeCode
        {
            get => _unitTypeCode;

            set => Set(ref _unitTypeCode, value);
        }

        /// <summary>
        /// The public name is IsDelete while its field is _isDeleted, so any code or mapping that
        /// binds by property name must use IsDelete.
        /// </summary>
        public bool? IsDelete
        {
            get => _isDeleted;

            set => Set(ref _isDeleted, value);
        }

        public string PhoneName
        {
            get => _PhoneName;

            set => Set(ref _PhoneName, value);
        }

        #endregion
    }
}
