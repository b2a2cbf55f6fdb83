/*
 * Records one covered person: identifiers, a state rating ID, claim amount, effective date, health
 * and tobacco answers, relationship to the account holder, and a nested ContactInformation. Every
 * property writes through the inherited Set helper. ContactInformation is replaced as a whole
 * reference rather than merged. Instances appear in the Members lists of LineOfBusiness and
 * Product.
 */
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class Member : ChangeTrackingRoot
    {
        #region Fields

        private int? _id;
        private string _personId;
        private int? _stateRatingId;
        private decimal? _claimAmount;
        private DateTime? _effectiveDate;
        /// <summary>
        /// The health and tobacco flags are bool?, so null means no answer was recorded and is
        /// distinct from false.
        /// </summary>
        private bool? _hasDisability;
        private bool? _isTobaccoUser;
        /// <summary>
        /// Not tied to IsTobaccoUser; a date can be set while that flag is false or null.
        /// </summary>
        private DateTime? _lastTobaccoUsageDate;
        /// <summary>
        /// Non-nullable, so an unset value reads as DateTime.MinValue instead of null.
        /// </summary>
        private DateTime _memberAddedDate;
        private string _relationshipToAccountHolder;
        /// <summary>
        /// Null under both constructors, so callers must create and assign it before reading nested
        /// fields.
        /// </summary>
        private ContactInformation _contactInformation;

        #endregion

        #region Constructors

        public Member() { }

        public Member(bool trackChanges, bool isIgnorePropertyChanged) :
            base(trackChanges, isIgnorePropertyChanged) { }

        #endregion

        #region Properties

        public int? Id
        {
            get => _id;

            set => Set(ref _id, value);
        }

        public string PersonId
        {
            get => _personId;

            set => Set(ref _personId, value);
        }

        public int? StateRatingId
        {
            get => _stateRatingId;

            set => Set(ref _stateRatingId, value);
        }

        public decimal? ClaimAmount
        {
            get => _claimAmount;

            set => Set(ref _claimAmount, value);
        }

        public DateTime? EffectiveDate
        {
            get => _effectiveDate;

            set => Set(ref _effectiveDate, value);
        }

        public bool? HasDisability
        {
            get => _hasDisability;

            set => Set(ref _hasDisability, value);
        }

        public bool? IsTobaccoUser
        {
            get => _isTobaccoUser;

            set => Set(ref _isTobaccoUser, value);
        }

        public DateTime? LastTobaccoUsageDate
        {
            get => _lastTobaccoUsageDate;

            set => Set(ref _lastTobaccoUsageDate, value);
        }

        public DateTime MemberAddedDate
        {
            get => _memberAddedDate;

            set => Set(ref _memberAddedDate, value);
        }

        public string RelationshipToAccountHolder
        {
            get => _relationshipToAccountHolder;

            set => Set(ref _relationshipToAccountHolder, value);
        }

        public ContactInformation ContactInformation
        {
            get => _contactInformation;

            set => Set(ref _contactInformation, value);
        }
        #endregion
    }
}
