/*
 * Extends IDCardRequest for postal delivery by adding two address lines, a combined city-state-zip
 * string and a mail-to addressee to the inherited fields.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.IDCards
{
    public class MailIdCardPrintRequest : IDCardRequest
    {
        [JsonProperty("mailAddress1")]
        public string? MailAddress1 { get; set; }

        [JsonProperty("mailAddress2")]
        public string? MailAddress2 { get; set; }

        /// <summary>
        /// This is one free-form string, unlike MailingAddress, which splits city, state, zip and
        /// extension, so filling it from a MailingAddress means joining those parts.
        /// </summary>
        [JsonProperty("mailCityStateZip")]
        public string? MailCityStateZip { get; set; }

        [JsonProperty("mailToAddress")]
        public string? MailToAddress { get; set; }
        public MailIdCardPrintRequest()
        {

        }

        public MailIdCardPrintRequest(int policyId, int endorsementNumber, int employeeNumber) : base(policyId, endorsementNumber, employeeNumber)
        {

        }
    }
}
