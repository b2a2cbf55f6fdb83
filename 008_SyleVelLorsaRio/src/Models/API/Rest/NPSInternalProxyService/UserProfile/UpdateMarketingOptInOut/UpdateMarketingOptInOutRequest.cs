namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.UserProfile.UpdateMarketingOptInOut
{
    /// <summary>
    /// Update Makreting OptIn / OptOut Request
    /// </summary>
    public class UpdateMarketingOptInOutRequest
    {
        public int PolicyId { get; set; }
        /// <summary>
        /// When true, the customer has chosen to opt out of marketing.
        /// </summary>
        public bool MarketingOptOutSelection { get; set; }
    }
}
