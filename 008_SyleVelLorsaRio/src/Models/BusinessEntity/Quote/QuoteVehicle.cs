using SyleVel.LorsaRio.Model.DataAnnotations;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Nada;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.VehicleHistory;
using System.ComponentModel.DataAnnotations;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote
{
    /// <summary>
    /// Slides and OrigOwner are required only when Type is "RV". Non-nullable value types marked
    /// [Required], such as Id, Year, IsBusinessUse and PrincipalAssignedDriverId, never fail that
    /// check, so 0 or false passes. Slides is nullable, so a missing value fails for RV.
    /// IsOwnedByInsuredOrSpouse defaults to true, and VehicleHistoryModel starts as a new instance.
    /// </summary>
    public class QuoteVehicle
    {
        /// <summary>
        /// Represents vehicle id.
        /// </summary>
        [Required]
        public int Id { get; set; }
        /// <summary>
        /// Represent vehicle type, each product have its own set of vehicle types.
        /// Example
        /// Auto - Car
        /// </summary>
        public string VehicleType { get; set; }
        /// <summary>
        /// Represent quote type we are generating.
        /// Examples
        /// RV
        /// </summary>
        [Required]
        public string Type { get; set; }
        /// <summary>
        /// Represents vehicle's make year
        /// Example
        /// 2021
        /// </summary>
        [Required]
        public int Year { get; set; }
        /// <summary>
        /// Vehicle make
        /// </summary>
        [Required]
        public string Make { get; set; }
        /// <summary>
        /// Manually entered description of the vehicle make.
        /// </summary>
        public string MakeDescriptionManual { get; set; }
        /// <summary>
        /// Vehicle's make description from NADA response if its exists.
        /// </summary>
        public string MakeDescription { get; set; }
        /// <summary>
        /// manually entered description of the vehicle model
        /// </summary>
        public string ModelManual { get; set; }
        /// <summary>
        /// Vehicle model.
        /// </summary>
        /// <example>CRF250X</example>
        [Required]
        public string Model { get; set; }
        /// <summary>
        /// Number of slideouts for the vehicle.
        /// </summary>
        [RequiredIf("Type","RV")]
        public int? Slides { get; set; }
        /// <summary>
        /// Vehicle style as per NADA response.
        /// </summary>
        /// <example>DCGEB 5dr LB 2WD</example>
        [Required]
        public string Style { get; set; }
        /// <summary>
        /// General Category of the vehicle.
        /// Values for Auto product
        /// Car, SUV, Van, Pickup
        /// Values for MOT pwc
        /// Motorcycle, PWC 
        /// </summary>
        public string Category { get; set; }
        /// <summary>
        /// Primary vehicle usage.
        /// Example: Business or Personal
        /// </summary>
        [Required]
        public string PrimaryUse { get; set; }
        /// <summary>
        /// ZipCode
        /// </summary>
        public string ZipCode { get; set; }
        /// <summary>
        /// Vehicle's ownership status.
        /// Example
        /// Financed, Leased or Owned
        /// </summary>
        [Required]
        public string OwnershipStatus { get; set; }
        /// <summary>
        /// Vehicle's VIN number.
        /// </summary>
        public string VIN { get; set; }
        /// <summary>
        /// VIN pattern
        /// Example: WWL
        /// </summary>
        public string VINPattern { get; set; }
        /// <summary>
        /// Description of the vehicle identified from VIN Number.
        /// </summary>
        public string VinDescription { get; set; }
        /// <summary>
        /// Indicates if the Garaging address of the vehicle is same as named insured's address.
        /// </summary>
        public bool GaragingAddressIsNamedInsuredAddress { get; set; }
        /// <summary>
        /// Represents the vehicles Garaging Address.
        /// </summary>
        public GaragingAddress GaragingAddress { get; set; }
        /// <summary>
        /// Represent the if the vehicle is garaged out of the state.
        /// either TRUE or FALSE.
        /// If TRUE MonthsGaragedOutOfState is  Required
        /// </summary>
        public bool IsGaragedOutOfState { get; set; }
        /// <summary>
        /// IsBusinessUse is a bool, so [Required] is always satisfied; it is separate from the
        /// PrimaryUse string.
        /// </summary>
        [Required]
        public bool IsBusinessUse { get; set; }
        /// <summary>
        /// TRUE or FALSE
        /// </summary>
        public bool IsTitledToLLC { get; set; } = false;
        /// <summary>
        /// Vehicle found in the NADA database.
        /// TRUE or FALSE
        /// </summary>
        public bool IsNotFound { get; set; }
        /// <summary>
        /// Vehicle's Annual Miles
        /// </summary>
        public int AnnualMiles { get; set; }
        /// <summary>
        /// 0-50, 51-100, 100-150, 151-200, 200+
        /// 
        /// </summary>
        public string AnnualUsage { get; set; }
        /// <summary>
        /// Required if IsGaragedOutOfState is Yes.
        /// </summary>
        public string MonthsGaragedOutOfState { get; set; }
        /// <summary>
        /// OriginalCostNew is 0 when unknown.
        /// </summary>
        public int OriginalCostNew { get; set; }
        /// <summary>
        /// These safety fields mix types: HasAntiLockBrakes is a bool, while AirBags and AntiTheft
        /// are strings.
        /// </summary>
        public bool HasAntiLockBrakes { get; set; }
        public string AirBags { get; set; }
        public string AntiTheft { get; set; }
        /// <summary>
        /// Vehicle's value used for valuation.
        /// </summary>
        public double AverageValue { get; set; }
        /// <summary>
        /// Nada data.
        /// </summary>
        public VehicleDataServicesInfo VehicleDataServicesInfo { get; set; }
        /// <summary>
        /// Vehicle's county.
        /// </summary>
        public string County { get; set; }
        /// <summary>
        /// HasAirbags is a bool next to the AirBags string; they are not linked in code.
        /// </summary>
        public bool HasAirbags { get; set; }
        /// <summary>
        /// HasDaytimeLights defaults to false.
        /// </summary>
        public bool HasDaytimeLights { get; set; }
        /// <summary>
        /// PassiveRestraint is free text.
        /// </summary>
        public string PassiveRestraint { get; set; }
        /// <summary>
        /// RVLength is held as a string, not a number.
        /// </summary>
        public string RVLength { get; set; }

        /// <summary>
        /// Each vehicle must have primary assigned driver to save quote
        /// This is not supposed to be null
        /// </summary>
        [Required]
        public int PrincipalAssignedDriverId { get; set; }

        /// <summary>
        /// Indicates if the RV is liscenced and easily moved.
        /// </summary>
        public bool IsLicensedAndEasilyMoved { get; set; }
        /// <summary>
        /// if the RV is used for the business (rent, deliver, transport, guide or otherwise earn money, for group) 
        /// </summary>
        public bool IsRVForBusiness { get; set; }
        /// <summary>
        /// RV passed inspection can be true, false or null.
        /// </summary>
        public bool? RVPassedInspection { get; set; }
        /// <summary>
        /// RV rent fee.
        /// </summary>
        public int RVRentFee { get; set; }
        /// <summary>
        /// RV safety course date.
        /// </summary>
        public DateTime RVSafetyCourse { get; set; }
        /// <summary>
        /// IS RV stationary.
        /// </summary>
        public bool IsRVStationary { get; set; }
        /// <summary>
        /// Is RV unacceptable.
        /// </summary>
        public bool IsUnacceptableRV { get; set; }
        /// <summary>
        /// Is any current unrepaired RV damage.
        /// </summary>
        public bool IsUnrepairedRVDamage { get; set; }
        /// <summary>
        /// Styles without slides.
        /// </summary>
        public string RVStyleNoSlides { get; set; }
        /// <summary>
        /// Has RV safety course
        /// </summary>
        public bool RVSafety { get; set; }
        /// <summary>
        /// RV Full timer.
        /// </summary>
        public bool RVFullTimer { get; set; }
        /// <summary>
        /// original owner
        /// </summary>
        /// <example>TRUE or FALSE</example>
        [RequiredIf("Type", "RV")]
        public bool  OrigOwner { get; set; }
        /// <summary>
        /// Represents M_VALUE for autos. If type is motorcycle this represents the vehicle value.
        /// </summary>
        public int VehicleValue { get; set; }
        /// <summary>
        /// IsVehicleHistoryRequired is independent of VehicleHistoryModel, which is always created.
        /// </summary>
        public bool IsVehicleHistoryRequired { get; set; }
        /// <summary>
        /// “Do you owned the vehicle by yourself or with your spouse?: N”. TRUE or FALSE.
        /// </summary>
        [Required]
        public bool IsOwnedByInsuredOrSpouse { get; set; } = true;
        /// <summary>
        /// Vehicle history data
        /// </summary>
        public VehicleHistoryModel VehicleHistoryModel { get; set; } = new VehicleHistoryModel();
        /// <summary>
        /// IsSelfPropelled defaults to false.
        /// </summary>
        public bool IsSelfPropelled { get; set; }
    }
}
