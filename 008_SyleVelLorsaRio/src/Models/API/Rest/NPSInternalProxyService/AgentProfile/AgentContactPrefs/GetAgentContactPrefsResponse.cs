/*
 * Flat set of an agent's preference flags, keyed by agent id: web, endorsement and reinstatement
 * self-service, click-to-chat, click-to-call and two e-signature modes, plus a web-sales flag and
 * its URL.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.AgentProfile.AgentContactPrefs
{
    public class GetAgentContactPrefsResponse
    {
        public int AgtId { get; set; }
        public bool AllowWebSelfService { get; set; }
        public bool AllowEndmtSelfService { get; set; }
        public bool AllowReinstSelfService { get; set; }
        public bool AllowClickToChat { get; set; }
        public bool AllowClickToCall { get; set; }
        public bool Allow_eSignature { get; set; }
        public bool Allow_eSignature_RealTime { get; set; }
        public bool WebSales { get; set; }
        public string WebSalesUrl { get; set; }
    }
}
