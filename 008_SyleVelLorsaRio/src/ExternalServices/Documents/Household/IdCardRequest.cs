using System;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Documents.Household
{
    /// <summary>
    /// Generic identification card request object.
    /// </summary>
    public class IdCardRequest
    {
        /// <summary>
        /// Unique policy identifier.
        /// </summary>
        [JsonProperty("policyId")]
        public int PolicyId { get; set; }

        /// <summary>
        /// Endorsement number.
        /// </summary>
        [JsonProperty("endorsementNumber")]
        public int EndorsementNumber { get; set; }

        /// <summary>
        /// Unique Id associated with each employee.
        /// </summary>
        [JsonProperty("employeeId")]
        public string EmployeeId { get; set; }

        /// <summary>
        /// Employee number.
        /// </summary>
        [JsonProperty("employeeNumber")]
        public int EmployeeNumber { get; set; }

        /// <summary>
        /// Effective date.
        /// </summary>
        [JsonProperty("idCardEffectiveDate")]
        public DateTime IdCardEffectiveDate { get; set; }

        /// <summary>
        /// Expiration date.
        /// </summary>
        [JsonProperty("idCardExpirationDate")]
        public DateTime IdCardExpirationDate { get; set; }
    }
}
