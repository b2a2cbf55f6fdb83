/*
 * Wraps a continuous-billing answer in the usual success flag and messages.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.GetContinuousBilling
{
    public class GetContinuousBillingResponse
    {
        #region  Public Properties
        public bool IsSuccessful { get; set; }
        public List<string>? Messages { get; set; }
        public ContinuousBilling? Value { get; set; }
        #endregion Public Properties
    }

    public class ContinuousBilling 
    {
        public bool IsContinuousBilling { get; set; }
        /// <summary>
        /// Nullable, so a missing balance stays null instead of reading as zero.
        /// </summary>
        public decimal? PreviousRemainingBalanceDue { get; set; }
    }
}
