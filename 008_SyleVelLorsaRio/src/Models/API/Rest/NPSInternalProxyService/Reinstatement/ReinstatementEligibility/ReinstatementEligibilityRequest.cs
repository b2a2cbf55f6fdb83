/*
 * Asks whether a policy can be reinstated on ReinstatementDate; CheckModToMod is a flag sent
 * alongside PolicyId and LoginType, all passed through as given.
 */
using System;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Reinstatement.ReinstatementEligibility
{
    /// <summary>
    /// Reinstatement Eligibility Request
    /// </summary>
    public class ReinstatementEligibilityRequest
    {
        public int PolicyId { get; set; }

        public DateTime ReinstatementDate { get; set; }
        public string LoginType { get; set; }

        public bool CheckModToMod { get; set; }
    }
}
