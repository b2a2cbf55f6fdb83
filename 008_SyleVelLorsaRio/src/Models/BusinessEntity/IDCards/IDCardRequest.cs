/*
 * Serves as the base request for ID-card operations, holding policy, endorsement, employee and
 * unit numbers and an IVR flag; the email, fax and mail requests derive from it and reuse its
 * three-id constructor. The parameterless constructor leaves every field at 0 or false, and
 * Newtonsoft.Json can use it when reading a payload.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.IDCards
{
    public class IDCardRequest
    {
        [JsonProperty("policyId")]
        public int PolicyId { get; set; }

        [JsonProperty("endorsementNumber")]
        public int EndorsementNumber { get; set; }

        [JsonProperty("employeeNumber")]
        public int EmployeeNumber { get; set; }

        [JsonProperty("unitNumber")]
        public int UnitNumber { get; set; }

        [JsonProperty("isIVR")]
        public bool IsIVR { get; set; }

        public IDCardRequest()
        {

        }

        public IDCardRequest(int policyId, int endorsementNumber, int employeeNumber)
        {
            PolicyId = policyId;
            EndorsementNumber = endorsementNumber;
            EmployeeNumber = employeeNumber;
            // These two assignments match the field defaults, so a caller that needs a nonzero
            // unit or an IVR request must set them after construction.
            UnitNumber = 0;
            IsIVR = false;
        }
    }
}
