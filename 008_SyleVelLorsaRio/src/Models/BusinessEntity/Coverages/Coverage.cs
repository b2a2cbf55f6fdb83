/*
 * A coverage line item holding name, description, print text, limit, type, level, status,
 * effective date, unit number, cost and annual premium, each in its own backing field. The
 * parameterless constructor leaves the base defaults, while the other passes both tracking flags
 * to the base.
 */
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Coverages
{
    /// <summary>
    /// Coverage line item. Every property setter goes through Set with setAsDirty true, so each
    /// assignment takes part in the base change tracking.
    /// </summary>
    public class Coverage : ChangeTrackingRoot
    {
        #region Private Members

        private string _coverageName;
        private string _coverageDescription;
        private string _printDisplay;
        private string _limit;
        private string _printValue;
        private string _coverageType;
        private string _coverageLevel;
        /// <summary>
        /// Nullable, so an unset effective date stays null rather than DateTime.MinValue.
        /// </summary>
        private DateTime? _effectiveDate;
        /// <summary>
        /// The field initializer assigns Active directly, not through the Status setter, so this
        /// default bypasses Set and its dirty marking.
        /// </summary>
        private string _status = "Active";
        private int _unitNumber;
        /// <summary>
        /// Both money values are decimal and start at zero until assigned.
        /// </summary>
        private decimal _cost;
        private decimal _annualPremium;

        #endregion Private Members

        #region Constructors

        public Coverage() { }

        public Coverage(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        #endregion Constructors

        public string CoverageName { get { return _coverageName; } set { Set(ref _coverageName, value, setAsDirty: true); } }
        public string CoverageDescription { get { return _coverageDescription; } set { Set(ref _coverageDescription, value, setAsDirty: true); } }
        public string PrintDisplay { get { return _printDisplay; } set { Set(ref _printDisplay, value, setAsDirty: true); } }
        public string Limit { get { return _limit; } set { Set(ref _limit, value, setAsDirty: true); } }
        public string PrintValue { get { return _printValue; } set { Set(ref _printValue, value, setAsDirty: true); } }
        public DateTime? EffectiveDate { get { return _effectiveDate; } set { Set(ref _effectiveDate, value, setAsDirty: true); } }
        public string CoverageType { get { return _coverageType; } set { Set(ref _coverageType, value, setAsDirty: true); } }
        public string CoverageLevel { get { return _coverageLevel; } set { Set(ref _coverageLevel, value, setAsDirty: true); } }
        public string Status { get { return _status; } set { Set(ref _status, value, setAsDirty: true); } }
        public int UnitNumber { get { return _unitNumber; } set { Set(ref _unitNumber, value, setAsDirty: true); } }
        public decimal Cost { get { return _cost; } set { Set(ref _cost, value, setAsDirty: true); } }
        public decimal AnnualPremium { get { return _annualPremium; } set { Set(ref _annualPremium, value, setAsDirty: true); } }
    }
}
