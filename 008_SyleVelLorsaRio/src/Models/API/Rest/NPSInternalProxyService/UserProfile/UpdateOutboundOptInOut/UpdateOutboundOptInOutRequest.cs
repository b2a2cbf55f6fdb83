namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.UserProfile.UpdateOutboundOptInOut
{
    /// <summary>
    /// Update Outbound OptIn / OptOut Request
    /// </summary>
    public class UpdateOutboundOptInOutRequest
    {
        public int PolicyId { get; set; }
        /// <summary>
        /// A string selection, unlike the bool used for marketing.
        /// </summary>
        public string OutboundCallsOptInSelection { get; set; }
    }
}
