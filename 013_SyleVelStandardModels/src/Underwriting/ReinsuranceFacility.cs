/*
 * Holds a reinsurance facility's cession state as a change-tracked model: flags, two dates and two
 * free-text fields, each set through the inherited Set helper with the property's own name. No
 * property reads or derives from another. Relations such as CededDate against CededDateOverride,
 * or IsCeded against IsCededAtLoad and IsCededFromRules, hold only as far as the code that fills
 * them keeps them.
 */
using System;

namespace SyleVel.Standard.Models.Underwriting
{
    [Serializable]
    public class ReinsuranceFacility : ChangeTrackingRoot
    {
        #region Property Members
        bool _isCeded;
        bool _isCededAtLoad;
        /// <summary>
        /// DateTime is a value type, so an unset date holds DateTime.MinValue rather than null, and
        /// a test for "no date" has to compare against that default.
        /// </summary>
        DateTime _cededDate;

        DateTime _cededDateOverride;

        bool _isCededFromRules;
        /// <summary>
        /// Both are plain strings with no validation here, so any text, including null, is stored
        /// as given.
        /// </summary>
        string _cededOrVoluntary;
        string _cededOverride;
        bool _isNCClean;
        bool _isNCFORRisk;
        #endregion Property Members

        #region Constructors
        public ReinsuranceFacility() : base()
        {
        }

        public ReinsuranceFacility(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }
        #endregion Constructors

        #region Properties
        public bool IsCeded
        {
            get { return _isCeded; }
            set => Set(ref _isCeded, value, true, nameof(IsCeded));
        }

        public bool IsCededAtLoad
        {
            get { return _isCededAtLoad; }
            set => Set(ref _isCededAtLoad, value, true, nameof(IsCededAtLoad));
        }

        public DateTime CededDate
        {
            get { return _cededDate; }
            set => Set(ref _cededDate, value, true, nameof(CededDate));
        }

        public DateTime CededDateOverride
        {
            get { return _cededDateOverride; }
            set => Set(ref _cededDateOverride, value, true, nameof(CededDateOverride));
        }

        public bool IsCededFromRules
        {
            get { return _isCededFromRules; }
            set => Set(ref _isCededFromRules, value, true, nameof(IsCededFromRules));
        }

        public string CededOrVoluntary
        {
            get { return _cededOrVoluntary; }
            set => Set(ref _cededOrVoluntary, value, true, nameof(CededOrVoluntary));
        }

        public string CededOverride
        {
            get { return _cededOverride; }
            set => Set(ref _cededOverride, value, true, nameof(CededOverride));
        }

        public bool IsNCClean
        {
            get { return _isNCClean; }
            set => Set(ref _isNCClean, value, true, nameof(IsNCClean));
        }

        public bool IsNCFORRisk
        {
            get { return _isNCFORRisk; }
            set => Set(ref _isNCFORRisk, value, true, nameof(IsNCFORRisk));
        }
        #endregion Properties
    }
}
