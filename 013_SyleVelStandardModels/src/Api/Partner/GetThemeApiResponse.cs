/*
 * Partner theme: a set of link strings, the company name, and a nested EmailAutomation block that
 * is null until set.
 */
namespace SyleVel.Standard.Models.Api.Partner
{
    public class GetThemeApiResponse
    {
        /// <summary>
        /// The links are plain strings, not Uri, so nothing here checks that they are well formed.
        /// </summary>
        public string HelpURL { get; set; }

        public string SiteURL { get; set; }

        public string PrivacyPolicyURL { get; set; }

        public string TCURL { get; set; }

        public string CCPAURL { get; set; }

        public string LegacyURL { get; set; }

        public string PurchaseAgreementURL { get; set; }

        public string AutoPayAgreementURL { get; set; }

        public string CompanyName { get; set; }

        public EmailAutomation EmailAutomation { get; set; }
    }
}
