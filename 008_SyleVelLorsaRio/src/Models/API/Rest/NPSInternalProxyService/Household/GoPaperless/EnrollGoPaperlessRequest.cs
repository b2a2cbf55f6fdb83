/*
 * Bundles the choices and identity sent to enroll a policy in paperless delivery: the e-signature,
 * paperless and marketing-email flags, a consent date, the login type, user name, employee number
 * and policy id.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household.GoPaperless
{
    public class EnrollGoPaperlessRequest
    {
        public bool AllowMarketingEmails { get; set; }
        public int EmployeeNumber { get; set; }
        public bool IsESignatureSelected { get; set; }
        public bool IsGoPaperlessSelected { get; set; }
        /// <summary>
        /// The consent date is a non-nullable DateTime, so an unset value stays at
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime GoPaperlessConsentDate { get; set; }
        public string LoginType { get; set; }
        public int PolicyId { get; set; }
        public string UserName { get; set; }
    }
}
