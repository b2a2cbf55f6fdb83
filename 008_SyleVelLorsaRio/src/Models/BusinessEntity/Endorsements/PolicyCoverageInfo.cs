/*
 * Lists the coverages available to one policy, together with the firm, plan, product, state and
 * rating date used to look them up. Public code must supply a non-empty policy number and a
 * non-negative id. Json.NET uses the internal constructor instead.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    using Newtonsoft.Json;
    using System;

    [JsonObject(MemberSerialization.OptIn)]
    public class PolicyCoverageInfo
    {
        #region Properties
        [JsonProperty]
        public String PolicyNumber { get; private set; }

        [JsonProperty]
        public Int32 PolicyId { get; private set; }

        [JsonProperty]
        public Int32 FirmId { get; set; }

        [JsonProperty]
        public String PlanCode { get; set; }

        [JsonProperty]
        public String ProductCode { get; set; }

        [JsonProperty]
        public String ProductVersion { get; set; }

        [JsonProperty]
        public String GoverningState { get; set; }

        [JsonProperty]
        public DateTime RatingDate { get; set; }

        [JsonProperty]
        public AvailableCoverageCollection AvailableCoverages { get; private set; }
        #endregion Properties

        /// <summary>
        /// Creates an empty coverage list so that it exists even when the JSON has no
        /// AvailableCoverages. PolicyNumber and PolicyId come only from the JSON.
        /// </summary>
        [JsonConstructor]
        internal PolicyCoverageInfo()
        {
            AvailableCoverages = new AvailableCoverageCollection();
        }//End of Constructor
        public PolicyCoverageInfo(String policyNumber, Int32 policyId)
        {
            if (String.IsNullOrEmpty(policyNumber))
            {
                throw new ArgumentNullException("policyNumber");
            }
            // A policyId of 0 is accepted. Only negative values are rejected.
            if (policyId < 0)
            {
                throw new ArgumentOutOfRangeException("policyId");
            }
            PolicyNumber = policyNumber;
            PolicyId = policyId;
            AvailableCoverages = new AvailableCoverageCollection();
        }//End of Constructor
    }//End of Class PolicyCoverageInfo
}
