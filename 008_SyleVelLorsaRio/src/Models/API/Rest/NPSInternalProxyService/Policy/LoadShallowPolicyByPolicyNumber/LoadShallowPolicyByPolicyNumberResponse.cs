using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.LoadShallowPolicyByPolicyNumber
{
    /// <summary>
    /// Result of loading a policy without its full detail.
    /// </summary>
    public class LoadShallowPolicyByPolicyNumberResponse
    {
        public string CorrelationId { get; set; }

        public bool IsSuccessful { get; set; }

        public List<string> Messages { get; set; }

        public PolicyInfo Value { get; set; }
    }

    /// <summary>
    /// Shallow policy made of the core record and the insured subdata.
    /// </summary>
    public class PolicyInfo
    {
        /// <summary>
        ///    Core part of policy
        /// </summary>
        public Core Core { get; set; }

        /// <summary>
        ///    Subdata part of policy
        /// </summary>
        public SubData Subdata { get; set; }
    }
}
