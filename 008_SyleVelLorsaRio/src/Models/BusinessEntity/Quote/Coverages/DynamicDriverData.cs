/*
 * Describes one driver's DynamicDrive selection, signer flags, consent and contact details.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages
{
    public class DynamicDriverData
    {
        public int Id { get; set; }

        public bool IsNamedInsured { get; set; }

        public string FullName { get; set; }

        /// <summary>
        /// Consent is stored per driver, not shared across drivers and requests.
        /// </summary>
        public bool IsCellPhoneConsentGiven { get; set; }

        public bool IsDriverRequiredSignerOnQuote { get; set; }

        public bool IsThisInstanceRequiredSignerInfo { get; set; }

        public bool IsSelectedForDynamicDriveEnrollment { get; set; }

        /// <summary>
        /// Phone and email carry nullable annotations, so either may be absent. The other strings
        /// have no such marking.
        /// </summary>
        public string? CellPhoneNumber { get; set; }
        public string? Email { get; set; }
    }
}
