/*
 * Wraps a ReinstatementInfo in a result envelope: IsSuccessful reports the outcome, Messages
 * carries any text returned with it, and Value holds the details.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Reinstatement.GetReinstatementDetails
{
    /// <summary>
    /// Get Reinstatement Details Response
    /// </summary>
    public class GetReinstatementDetailsResponse
    {
        public ReinstatementInfo Value { get; set; }
        public bool IsSuccessful { get; set; }

        public List<string> Messages { get; set; }
    }
}
