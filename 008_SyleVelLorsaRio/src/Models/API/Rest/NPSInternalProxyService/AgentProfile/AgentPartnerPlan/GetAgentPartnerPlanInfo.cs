/*
 * Wraps a list of partner plan entries under a lowercase value property. Each entry ties a partner
 * plan and product to a plan code, with display and default flags and an effective/expiry window.
 */
using System;
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.AgentProfile.AgentPartnerPlan
{
    public class GetAgentPartnerPlanInfoResponse
    {
        public System.Collections.Generic.List<PartnerPlanInfo> value { get; set; }
    }
    public class PartnerPlanInfo
    {
        public int PartnerPlanId { get; set; }
        public string PartnerPlan { get; set; }
        public string Product { get; set; }
        public string PlanCode { get; set; }
        public string PlanCodeDescription { get; set; }
        public bool DisplayInUI { get; set; }
        public bool DefaultPlanCode { get; set; }
        public DateTime DateEff { get; set; }
        public DateTime DateExp { get; set; }
    }
}
