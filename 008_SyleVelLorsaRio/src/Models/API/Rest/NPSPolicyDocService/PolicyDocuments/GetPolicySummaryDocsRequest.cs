/*
 * Query for a policy's summary documents; every field, including the date and flag-like values, is
 * a string, so the caller chooses their text format.
 */
using System.Net.Http;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSPolicyDocService.PolicyDocuments
{
    /// <summary>
    /// Get Policy Summary Request
    /// </summary>
    public class GetPolicySummaryDocsRequest
    {
        public string PolicyID;
        public string DateEffective;
        public string EndorsdementNumber;
        public string ProductEnum;
        public string IncludeAME;
        public string OptionalIsEpost;
    }
}
