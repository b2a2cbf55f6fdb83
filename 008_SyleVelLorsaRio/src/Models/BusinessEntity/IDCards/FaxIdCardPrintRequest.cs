/*
 * Extends IDCardRequest for fax delivery by adding a fax number and recipient name to the
 * inherited fields.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.IDCards
{
    public class FaxIdCardPrintRequest : IDCardRequest
    {
        /// <summary>
        /// The C# property names are lower-camel while the JSON keys are Pascal-case (FaxNumber,
        /// FaxToName), so payloads use the attribute's name, not the property's.
        /// </summary>
        [JsonProperty("FaxNumber")]
        public string? faxNumber { get; set; }

        [JsonProperty("FaxToName")]
        public string? faxToName { get; set; }

        public FaxIdCardPrintRequest()
        {

        }

        public FaxIdCardPrintRequest(int policyId, int endorsementNumber, int employeeNumber) : base(policyId, endorsementNumber, employeeNumber)
        {

        }
    }
}
