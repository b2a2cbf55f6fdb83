/*
 * Extends the shared policy coverage model with one extra category string and inherits all of its
 * other members.
 */
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household
{
    public class CoverageInfo : CoreCoverageInfo
    {
        public string CoverageCategory { get; set; }
    }
}
