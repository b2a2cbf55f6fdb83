/*
 * Rule availability lookup by state, product, firm, version, rule number and subset, customer
 * group and agent.
 */
namespace SyleVel.Standard.Models.Api.Rules
{
    public class RuleAvailabilityApiRequest
    {
        public string State { get; set; }

        public string Product { get; set; }

        public int FirmID { get; set; }

        public string ProductVersion { get; set; }

        /// <summary>
        /// These dates are strings, unlike RuleAvailabilityByZipApiRequest, which uses DateTime.
        /// This type does not check their format.
        /// </summary>
        public string RatingDate { get; set; }

        public string DateEffective { get; set; }

        public string InceptionDate { get; set; }

        public string EndorsementDate { get; set; }

        public string RuleNumber { get; set; }

        public string CustomerGroup { get; set; }

        public string RuleSubset { get; set; }

        public int AgentId { get; set; }
    }
}
