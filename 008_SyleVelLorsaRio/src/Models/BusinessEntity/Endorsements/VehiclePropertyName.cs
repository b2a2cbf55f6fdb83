/*
 * Gives each vehicle property key one shared spelling, so callers compare against a field instead
 * of repeating literals. The fields are static readonly rather than const, so each value is read
 * at run time from this class. That also means they cannot be used as switch case labels or
 * attribute arguments. Many key texts differ from their field names, so a match must use the
 * string value.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    /// <summary>
    /// Enumeration of endorsement item properties that have special or default value meanings.
    /// </summary>
    public static class VehiclePropertyName
    {
        public static readonly string AutoRanking = @"AutoRanking";
        public static readonly string BobtailCoverage = @"BobtailCoverage";
        public static readonly string ChangedToOutOfState = @"ChangedToOutOfState";
        public static readonly string CityTraveled = @"CityTraveled";
        public static readonly string CityTraveledTerritory = @"CityTraveledTerritory";
        /// <summary>
        /// The key text is NCCVVehicleCategory, not the field name, so renaming this field changes
        /// no key that is sent or compared.
        /// </summary>
        public static readonly string ConstantVelocityVehicleCategory = @"NCCVVehicleCategory";
        public static readonly string DisabilityVehicle = @"DisabilityVehicle";
        public static readonly string DiscountGaragingZip = @"DiscountGaragingZip";
        public static readonly string FederalFiling = @"FederalFiling";
        public static readonly string HaulsCargo = @"HaulsCargo";
        public static readonly string HazardousMaterials = @"HazardousMaterials";
        public static readonly string HitchType = @"HitchType";
        public static readonly string HorseTrailer = @"HorseTrailer";
        public static readonly string InStorageMilitary = @"InStorageMilitary";
        public static readonly string IsReplacementVehicle = @"IsReplacementVehicle";
        public static readonly string LengthOfLoanTerm = @"LengthOfLoanTerm";
        public static readonly string LoanStartDate = @"LoanStartDate";
        public static readonly string MetroZone = @"MetroZone";
        public static readonly string MotorcycleTrike = @"MotorcycleTrike";
        /// <summary>
        /// The key text is upper-case NADADisplayMake, so a case-sensitive match against
        /// NadaDisplayMake would miss.
        /// </summary>
        public static readonly string NadaDisplayMake = @"NADADisplayMake";
        public static readonly string NameOfLender = @"NameOfLender";
        /// <summary>
        /// This key and the next two start with NonRenewPhysical, not with the longer spelling the
        /// field names use.
        /// </summary>
        public static readonly string NonRenewablePhysical = @"NonRenewPhysical";
        public static readonly string NonRenewablePhysicalDate = @"NonRenewPhysicalDate";
        public static readonly string NonRenewablePhysicalDriverNum = @"NonRenewPhysicalDriverNum";
        public static readonly string OffRoadUse = @"OffRoadUse";
        public static readonly string OriginalHazmat = @"OriginalHazmat";
        public static readonly string OriginalSeatingCapacity = @"OriginalSeatingCapacity";
        public static readonly string PassengerHazard = @"PassengerHazard";
        public static readonly string PolutionLiability = @"PolutionLiability";
        public static readonly string PrimaryClass = @"PrimaryClass";
        public static readonly string PrimaryRisk = @"PrimaryRisk";
        /// <summary>
        /// These two key texts are shortened to PullingVehicleGVW and PullingVehicleNum, so compare
        /// by value, not by field name.
        /// </summary>
        public static readonly string PullingVehicleGrossVehicleWeight = @"PullingVehicleGVW";
        public static readonly string PullingVehicleNumber = @"PullingVehicleNum";
        public static readonly string PurchasePrice = @"PurchasePrice";
        /// <summary>
        /// The recreation vehicle fields map to keys that start with RV, and two of them reorder
        /// words, as in RVStyleNoSlides and RVUnitNotListedStyle.
        /// </summary>
        public static readonly string RecreationVehicleIsNoSlides = @"RVStyleNoSlides";
        public static readonly string RecreationVehiclePassedInspection = @"RVPassedInspection";
        public static readonly string RecreationVehicleSlides = @"RVSlides";
        public static readonly string RecreationVehicleStationary = @"RVStationary";
        public static readonly string RecreationVehicleStyleNotListed = @"RVUnitNotListedStyle";
        public static readonly string RegionZone = @"RegionZone";
        /// <summary>
        /// The key text is NCRFLimit, which shares no spelling with the field name.
        /// </summary>
        public static readonly string ReinsuranceFacilityLimit = @"NCRFLimit";
        public static readonly string SeatingCapacity = @"SeatingCapacity";
        public static readonly string SecondaryClass = @"SecondaryClass";
        public static readonly string SecondaryRisk = @"SecondaryRisk";
        public static readonly string TitleDate = @"TitleDate";
        /// <summary>
        /// Most key texts from here to VehicleType add an ID or Code suffix that the field name
        /// lacks, such as VehicleCategoryID. The exception is the VIN override key, which is
        /// VINOverride.
        /// </summary>
        public static readonly string VehicleCategory = @"VehicleCategoryID";
        public static readonly string VehicleClass = @"VehicleClassID";
        public static readonly string VehicleGroup = @"VehicleGroupID";
        public static readonly string VehicleIdentificationNumberOverride = @"VINOverride";
        public static readonly string VehicleMake = @"VehicleMakeCode";
        public static readonly string VehicleType = @"VehicleTypeID";
        public static readonly string YearsOwned = @"YearsOwned";
        public static readonly string ZoneCode = @"ZoneCode";
        public static readonly string ZoneRated = @"ZoneRated";
    }
}
