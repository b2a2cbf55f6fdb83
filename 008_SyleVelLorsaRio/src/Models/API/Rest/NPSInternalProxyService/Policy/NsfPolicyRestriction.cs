/*
 * One restriction record for a policy number and product. It holds effective, expiration and entry
 * dates, who entered it, and the initial policy id.
 */
using System;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class NsfPolicyRestriction
    {
        public int RestrictionId { get; set; }

        public string PolicyNumber { get; set; }

        public string Product { get; set; }

        public DateTime? EffectiveDate { get; set; }

        public DateTime? ExpirationDate { get; set; }

        public DateTime? EnteredDate { get; set; }

        public string EnteredBy { get; set; }

        /// <summary>
        /// IsUnapplied and LastExtensionDate are strings, not bool and DateTime, so they carry raw
        /// text rather than parsed values.
        /// </summary>
        public string IsUnapplied { get; set; }

        public string LastExtensionDate { get; set; }

        public int InitialPolicyId { get; set; }
    }
}
