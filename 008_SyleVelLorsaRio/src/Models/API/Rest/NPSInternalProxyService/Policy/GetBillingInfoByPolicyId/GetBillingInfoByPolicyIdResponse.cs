using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.GetBillingInfoByPolicyId
{
    /// <summary>
    /// Response for GetBillingInfoByPolicyId
    /// </summary>
    public class GetBillingInfoByPolicyIdResponse
    {
        #region  Public Properties

        /// <summary>
        /// Use the correlation ID to match the request to the response.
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
        /// Value of BillingDetailsInfo
        /// </summary>
        public BillingDetailsInfo? Value { get; set; }

        #endregion Public Properties
    }
}
