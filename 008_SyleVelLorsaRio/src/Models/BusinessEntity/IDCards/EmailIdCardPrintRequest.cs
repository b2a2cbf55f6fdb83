/*
 * Extends IDCardRequest for email delivery by adding a recipient name and email address to the
 * inherited policy, endorsement, employee, unit and IVR fields, which serialize together as one
 * JSON object.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.IDCards
{
    public class EmailIdCardPrintRequest : IDCardRequest
    {
        [JsonProperty("toName")]
        public string? ToName { get; set; }

        [JsonProperty("emailAddress")]
        public string? EmailAddress { get; set; }

        public EmailIdCardPrintRequest()
        {

        }

        /// <summary>
        /// Forwards the three ids to the base constructor, which also sets UnitNumber to 0 and
        /// IsIVR to false.
        /// </summary>
        public EmailIdCardPrintRequest(int policyId, int endorsementNumber, int employeeNumber) : base(policyId, endorsementNumber, employeeNumber)
        {

        }
    }
}
