/*
 * A change-tracked vehicle. Scalar properties write through ChangeTrackingRoot's Set. The three
 * dictionaries and the two vendor data children are replaced whole through SetDirty. Adding to or
 * removing from a dictionary only uses its getter, so neither helper runs for such edits. The
 * dictionaries exist under both constructors; the vendor data children exist only under the flag
 * constructor.
 */
using SyleVel.Standard.Models.Enums;
using SyleVel.Standard.Models.Rating;
using SyleVel.Standard.Models.VendorData;

namespace SyleVel.Standard.Models.Vehicles
{
    /// <summary>
    /// A vehicle of the quote, with the items linked to it by VehicleId: custom equipment,
    /// additional interests, coverages keyed by coverage code, and history reports.
    /// </summary>
    [Serializable]
    public class Vehicle : ChangeTrackingRoot
    {
        int _id;
        string _type;
        int _year;
        string _vin;
        int _originalCostNew;
        int _vehicleAge;
        bool _isFullTimer;
        string _rVAnnualUsage;
        OwnershipStatusEnum _ownershipStatus;
        SettlementOptionsEnum _settlementOption;
        /// <summary>
        /// Keyed by int. Nothing here checks that a key matches the Id of the item stored under it;
        /// AdditionalInterests below works the same way.
        /// </summary>
        Dictionary<int, CustomEquipment> _customEquipment = new Dictionary<int, CustomEquipment>();
        Dictionary<int, AdditionalInterest> _additionalInterests = new Dictionary<int, AdditionalInterest>();
        /// <summary>
        /// Keyed by string, so a CoverageCodeEnum used as a key goes through its implicit
        /// conversion to string.
        /// </summary>
        Dictionary<string, Coverage> _coverages = new Dictionary<string, Coverage>();
        VehicleDataServicesInfo _vehicleDataServicesInfo;
        VehicleHistoryReportInfo _vehicleHistoryReportInfo;

        /// <summary>
        /// Sets only the field-initialised dictionaries; VehicleDataServicesInfo and
        /// VehicleHistoryReportInfo stay null until assigned.
        /// </summary>
        public Vehicle()
        {
        }

        /// <summary>
        /// Only this constructor creates the vendor data children, with this vehicle's flags.
        /// </summary>
        public Vehicle(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
            _vehicleDataServicesInfo = new VehicleDataServicesInfo(trackChanges, isIgnorePropertyChanged);
            _vehicleHistoryReportInfo = new VehicleHistoryReportInfo(trackChanges, isIgnorePropertyChanged);
        }

        public int Id { get => _id; set => Set(ref _id, value); }

        /// <summary>
        /// Vehicle type code such as PPA, CV, MC or an RV type.
        /// </summary>
        public string Type { get => _type; set => Set(ref _type, value); }

        public int Year { get => _year; set => Set(ref _year, value); }

        public string Vin { get => _vin; set => Set(ref _vin, value); }

        public int OriginalCostNew { get => _originalCostNew; set => Set(ref _originalCostNew, value); }

        public int VehicleAge { get => _vehicleAge; set => Set(ref _vehicleAge, value); }

        public bool IsFullTimer { get => _isFullTimer; set => Set(ref _isFullTimer, value); }

        public string RVAnnualUsage { get => _rVAnnualUsage; set => Set(ref _rVAnnualUsage, value); }

        public OwnershipStatusEnum OwnershipStatus { get => _ownershipStatus; set => Set(ref _ownershipStatus, value); }

        public SettlementOptionsEnum SettlementOption { get => _settlementOption; set => Set(ref _settlementOption, value); }

        /// <summary>
        /// The setter swaps in a whole new dictionary through SetDirty. Edits made through the
        /// getter change the current dictionary in place.
        /// </summary>
        public Dictionary<int, CustomEquipment> CustomEquipment { get => _customEquipment; set => SetDirty(ref _customEquipment, value); }

        public Dictionary<int, AdditionalInterest> AdditionalInterests { get => _additionalInterests; set => SetDirty(ref _additionalInterests, value); }

        public Dictionary<string, Coverage> Coverages { get => _coverages; set => SetDirty(ref _coverages, value); }

        public VehicleDataServicesInfo VehicleDataServicesInfo { get => _vehicleDataServicesInfo; set => SetDirty(ref _vehicleDataServicesInfo, value); }

        public VehicleHistoryReportInfo VehicleHistoryReportInfo { get => _vehicleHistoryReportInfo; set => SetDirty(ref _vehicleHistoryReportInfo, value); }
    }
}
