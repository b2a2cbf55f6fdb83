using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class BenefitSelection : ChangeTrackingRoot
    {
        private string _benefitLevel;
        /// <summary>
        /// The amounts are whole-number nullable ints, so null means no selection rather than zero.
        /// </summary>
        private int? _coinsurancePercent;
        private int? _deductibleAmount;
        /// <summary>
        /// EffectiveDate is nullable, so null means not set rather than DateTime.MinValue.
        /// </summary>
        private DateTime? _effectiveDate;
        private int? _maximumOutOfPocketAmount;
        
        /// <summary>
        /// This is used to create a new instance of BenefitSelection
        /// </summary>
        public BenefitSelection()
        {
            
        }
        /// <summary>
        /// These flags go straight to ChangeTrackingRoot. This class has only scalar members.
        /// </summary>
        public BenefitSelection(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
            
        }
        /// <summary>
        /// This is the type of benefit selected by the user in the quote flow
        /// </summary>
        public string BenefitLevel
        {
            get => _benefitLevel;
            set => Set(ref _benefitLevel, value);
        }
        /// <summary>
        /// This is the CoinsurancePercent amount selected by the user in the quote flow
        /// </summary>
        public int? CoinsurancePercent
        {
            get => _coinsurancePercent;
            set => Set(ref _coinsurancePercent, value);
        }
        /// <summary>
        /// This is the DeductibleAmount selected by the user in the quote flow
        /// </summary>
        public int? DeductibleAmount
        {
            get => _deductibleAmount;
            set => Set(ref _deductibleAmount, value);
        }
        /// <summary>
        /// This is the effective date of the policy
        /// </summary>
        public DateTime? EffectiveDate
        {
            get => _effectiveDate;
            set => Set(ref _effectiveDate, value);
        }
        /// <summary>
        /// This is the MaximumOutOfPocketAmount selected by the user in the quote flow
        /// </summary>
        public int? MaximumOutOfPocketAmount
        {
            get => _maximumOutOfPocketAmount;
            set => Set(ref _maximumOutOfPocketAmount, value);
        }

    }
}
