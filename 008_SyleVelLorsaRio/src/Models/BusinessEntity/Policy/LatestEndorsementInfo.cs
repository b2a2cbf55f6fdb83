/*
 * Carries one endorsement's details: its number, the employee and dates involved, a transaction
 * code with description, and references to an original and a previous endorsement. All fields
 * start null and change only through the properties, which write via the inherited Set helper. The
 * two-argument constructor passes its tracking flags to ChangeTrackingRoot.
 */
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class LatestEndorsementInfo : ChangeTrackingRoot
    {
        #region Fields

        private int? _endorsementNumber;

        private int? _employeeNumber;

        /// <summary>
        /// ProcessedDate and EffectiveDate are independent, and no ordering between them is
        /// enforced.
        /// </summary>
        private DateTime? _processedDate;

        private DateTime? _effectiveDate;

        private string _transactionCode;

        private string _description;

        private int? _originalEndorsementNumber;

        /// <summary>
        /// Typed as a string, unlike EndorsementNumber and OriginalEndorsementNumber, which are
        /// int?. Comparing or copying between them therefore needs an explicit conversion.
        /// </summary>
        private string _previousModEndorsementNumber;

        #endregion

        #region Constructors

        public LatestEndorsementInfo() { }

        public LatestEndorsementInfo(bool trackChanges, bool isIgnorePropertyChanged) :
            base(trackChanges, isIgnorePropertyChanged) { }

        #endregion

        #region Properties
        public int? EndorsementNumber
        {
            get => _endorsementNumber;

            set => Set(ref _endorsementNumber, value);
        }

        public int? EmployeeNumber
        {
            get => _employeeNumber;

            set => Set(ref _employeeNumber, value);
        }

        public DateTime? ProcessedDate
        {
            get => _processedDate;

            set => Set(ref _processedDate, value);
        }

        public DateTime? EffectiveDate
        {
            get => _effectiveDate;

            set => Set(ref _effectiveDate, value);
        }

        public string TransactionCode
        {
            get => _transactionCode;

            set => Set(ref _transactionCode, value);
        }

        public string Description
        {
            get => _description;

            set => Set(ref _description, value);
        }

        public int? OriginalEndorsementNumber
        {
            get => _originalEndorsementNumber;

            set => Set(ref _originalEndorsementNumber, value);
        }

        public string PreviousModEndorsementNumber
        {
            get => _previousModEndorsementNumber;

            set => Set(ref _previousModEndorsementNumber, value);
        }
        #endregion


    }
}
