/*
 * Carries the extra quote details that QuoteOrchestrationPreBindRequest sends ahead of bind. These
 * are consent, vehicle and driver identifiers, required signers, named-insured contact data,
 * garaging addresses, an effective date and a set of report action flags. The smaller classes
 * below describe the entries of each list. Vehicle and driver entries carry an ID, garaging
 * entries carry a VehicleId and a GaragingAddressId, and signer entries carry an Id.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote
{
    public class SaveQuoteAdditionalInfoRequest
    {
        public string ConsentGiven { get; set; }
        /// <summary>
        /// These two lists have no initializer and stay null unless set, unlike the signer and
        /// garaging lists, which start empty.
        /// </summary>
        public List<QuoteVehicleAdditionalinfo> VehiclesAdditionalInfo { get; set; }
        public List<QuoteDriverAdditionalinfo> DriversAdditionalInfo { get; set; }
        public List<QuoteRequiredSignor> RequiredSignors { get; set; } = new List<QuoteRequiredSignor>();
        public NamedInsuredInfo NamedInsuredInfo { get; set; }
        public List<VehicleGaragingAddressInfo> GaragingAddressAdditionalInfo { get; set; } = new List<VehicleGaragingAddressInfo>();
        public DateTime DateEff { get; set; }
        public QuoteReportsActions QuoteReportsActions { get; set; }

    }

    /// <summary>
    /// Holds only boolean switches. Nothing in this class orders the switches or makes one depend
    /// on another.
    /// </summary>
    public class QuoteReportsActions
    {
        public bool OrderCredit { get; set; }
        public bool ResetQuoteDefaults { get; set; }
        public bool OrderOrRorderDriverReports { get; set; }
        public bool QuoteClientRegistryReport { get; set; }
        public bool DriverClientRegistryReport { get; set; }
    }

    public class QuoteVehicleAdditionalinfo
    {
        public string OwnershipStatus { get; set; }
        public int ID { get; set; }
        public string VIN { get; set; }
    }

    public class QuoteDriverAdditionalinfo
    {
        public string LicenseState { get; set; }
        public string LicenseNumber { get; set; }
        /// <summary>
        /// Holds the SSN as a plain string with no format attribute, unlike the SSN field on
        /// QuoteUnderwritingQuestion.
        /// </summary>
        public string SSN { get; set; }
        public int ID { get; set; }
    }

    public class NamedInsuredInfo
    {
        public string Email { get; set; }
        public string PrimaryPhone { get; set; }
        public string PrimaryPhoneType { get; set; }
    }

    public class VehicleGaragingAddressInfo
    {
        public int VehicleId { get; set; }
        public int GaragingAddressId { get; set; }
        /// <summary>
        /// Year is a string here, while QuoteVehicle stores Year as an int, so values need
        /// converting between the two.
        /// </summary>
        public string Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string StreetAddress { get; set; }
        public string StreetAddress2 { get; set; }
        public string City { get; set; }
        public string County { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
    }

    public class QuoteRequiredSignor
    {
        public int Id { get; set; }
        public bool IsNamedInsured { get; set; }
        public string FullName { get; set; }
        /// <summary>
        /// Several independent flags mark a signer's role on the quote and whether they are chosen
        /// for e-sign enrollment.
        /// </summary>
        public bool IsThisInstanceRequiredSignorInfo { get; set; }
        public bool IsDriverRequiredSignorOnQuote { get; set; }
        public bool IsSelectedForESignEnrollment { get; set; }
        public string CellPhoneNumber { get; set; }
        public string Email { get; set; }
    }
}
