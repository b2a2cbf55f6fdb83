/*
 * Envelope returning an AllCoverages value with a success flag and messages.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Coverages.GetPolicyCoverages
{
    public class GetCoveragesResponse
    {
        public bool IsSuccessful { get; set; }
        public List<string> Messages { get; set; }
        public AllCoverages Value { get; set; }
    }
}
