using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Coverages
{
    /// <summary>
    /// Coverage line item. Every property setter goes through Set with isTracked true, so each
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
        private DateTime? _effectiveDate;
        /// <summary>
        /// New instances start with Status "Active" rather than null. This default is in place
        /// before any constructor body runs.
        /// </summary>
        private string _status = "Active";
        private int _unitNumber;
        private decimal _cost;
        private decimal _annualPremium;

        #endregion Private Members

        #region Constructors

        /// <summary>
        /// The parameterless constructor leaves change-tracking settings at the base defaults. The
        /// other constructor passes both flags to the base.
        /// </summary>
        public Coverage() { }

        public Coverage(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        #endregion Constructors

        public string CoverageName { get { return _coverageName; } set { Set(ref _coverageName, value, isTracked: true); } }
        public string CoverageDescription { get { return _coverageDescription; } set { Set(ref _coverageDescription, value, isTracked: true); } }
        public string PrintDisplay { get { return _printDisplay; } set { Set(ref _printDisplay, value, isTracked: true); } }
        public string Limit { get { return _limit; } set { Set(ref _limit, value, isTracked: true); } }
        public string PrintValue { get { return _printValue; } set { Set(ref _printValue, value, isTracked: true); } }
        public DateTime? EffectiveDate { get { return _effectiveDate; } set { Set(ref _effectiveDate, value, isTracked: true); } }
        public string CoverageType { get { return _coverageType; } set { Set(ref _coverageType, value, isTracked: true); } }
        public string CoverageLevel { get { return _coverageLevel; } set { Set(ref _coverageLevel, value, isTracked: true); } }
        public string Status { get { return _status; } set { Set(ref _status, value, isTracked: true); } }
        public int UnitNumber { get { return _unitNumber; } set { Set(ref _unitNumber, value, isTracked: true); } }
        /// <summary>
        /// Cost and AnnualPremium are separate tracked values. Setting one never recalculates the
        /// other.
        /// </summary>
        public decimal Cost { get { return _cost; } set { Set(ref _cost, value, isTracked: true); } }
        public decimal AnnualPremium { get { return _annualPremium; } set { Set(ref _annualPremium, value, isTracked: true); } }
    }
}
