using System.Collections.Generic;
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.GetToDoListByPolicyId;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.GetAccountHolderPolicyInfoByPolicyID
{
    /// <summary>
    /// Value is null when the call fails or returns no policies.
    /// </summary>
    public class GetAccountHolderPolicyInfoByPolicyIDResponse 
    {
        #region  Public Properties
        /// <summary>
        /// Use the correlation ID to match the request from the response.
        /// </summary>
        public string? CorrelationId { get; set; }

        /// <summary>
        /// Success (http response 200) or Failiure (exception 500).
        /// </summary>
        public bool IsSuccessful { get; set; }

        /// <summary>
        /// Error messages or warnings.
        /// </summary>
        public List<string>? Messages { get; set; }

        /// <summary>
        /// Value of AccountHolderPolicies
        /// </summary>
        public AccountHolderPolicies? Value { get; set; }
        #endregion Public Properties
    }
}
