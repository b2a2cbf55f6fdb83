/*
 * Holds one underwriting to-do item as a change-tracked model. It records the dates for action,
 * reminder and closing, the driver, vehicle and secondary vehicle it refers to, the rule that
 * raised it, a proof status and fax cover text. Every setter goes through the inherited Set helper
 * with its own property name, and no property is derived from another.
 */
using System;
using SyleVel.Standard.Models.Enums;

namespace SyleVel.Standard.Models.Underwriting
{
    [Serializable]
    public class ToDo : ChangeTrackingRoot
    {
        #region Property Members
        /// <summary>
        /// All three dates are value types, so one that was never set reads as DateTime.MinValue,
        /// not null.
        /// </summary>
        DateTime _actionDate;
        string _cessionEffect;
        DateTime _closedDate;
        string _discountId;
        /// <summary>
        /// Driver and vehicle links are bare int ids with no lookup or check here. An unset id
        /// reads as 0, so "no vehicle" cannot be told apart from a vehicle whose id is 0.
        /// </summary>
        int _driverId;
        int _groupLevel;
        string _lineOfBusiness;
        ToDoProofStatusEnum _proofStatus;
        DateTime _reminderDate;
        int _secondaryVehicleId;
        string _sourceRuleNumber;
        /// <summary>
        /// Unlike the driver and vehicle ids, the item's own id and DiscountId are strings and may
        /// be null.
        /// </summary>
        string _toDoId;
        int _vehicleId;
        string _faxCoverMessage;
        #endregion Property Members

        #region Constructors
        public ToDo() : base()
        {
        }

        public ToDo(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }
        #endregion Constructors

        #region Properties
        public DateTime ActionDate
        {
            get { return _actionDate; }
            set => Set(ref _actionDate, value, true, nameof(ActionDate));
        }

        public string CessionEffect
        {
            get { return _cessionEffect; }
            set => Set(ref _cessionEffect, value, true, nameof(CessionEffect));
        }

        public DateTime ClosedDate
        {
            get { return _closedDate; }
            set => Set(ref _closedDate, value, true, nameof(ClosedDate));
        }

        public string DiscountId
        {
            get { return _discountId; }
            set => Set(ref _discountId, value, true, nameof(DiscountId));
        }

        public int DriverId
        {
            get { return _driverId; }
            set => Set(ref _driverId, value, true, nameof(DriverId));
        }

        public int GroupLevel
        {
            get { return _groupLevel; }
            set => Set(ref _groupLevel, value, true, nameof(GroupLevel));
        }

        public string LineOfBusiness
        {
            get { return _lineOfBusiness; }
            set => Set(ref _lineOfBusiness, value, true, nameof(LineOfBusiness));
        }

        public ToDoProofStatusEnum ProofStatus
        {
            get { return _proofStatus; }
            set => Set(ref _proofStatus, value, true, nameof(ProofStatus));
        }

        public DateTime ReminderDate
        {
            get { return _reminderDate; }
            set => Set(ref _reminderDate, value, true, nameof(ReminderDate));
        }

        public int SecondaryVehicleId
        {
            get { return _secondaryVehicleId; }
            set => Set(ref _secondaryVehicleId, value, true, nameof(SecondaryVehicleId));
        }

        public string SourceRuleNumber
        {
            get { return _sourceRuleNumber; }
            set => Set(ref _sourceRuleNumber, value, true, nameof(SourceRuleNumber));
        }

        public string ToDoId
        {
            get { return _toDoId; }
            set => Set(ref _toDoId, value, true, nameof(ToDoId));
        }

        public int VehicleId
        {
            get { return _vehicleId; }
            set => Set(ref _vehicleId, value, true, nameof(VehicleId));
        }

        public string FaxCoverMessage
        {
            get { return _faxCoverMessage; }
            set => Set(ref _faxCoverMessage, value, true, nameof(FaxCoverMessage));
        }
        #endregion Properties
    }
}
