/*
 * Result envelope with a correlation id string alongside the success flag and a messages list that
 * starts null.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSPolicyStandardOrchestration.Policy.UpdateEmailAddress
{
    /// <summary>
    /// UpdateEmailAddress Response
    /// </summary>
    public class UpdateEmailAddressResponse
    {
        public string CorrelationId { get; set; }
        public bool IsSuccessful { get; set; }
        public List<string> Messages { get; set; }
    }
}
