/*
 * One term of a policy by id and suffix, with agent group and nullable start and end dates.
 */
using System;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class PolicyTermInfo
    {
        public int PolicyId { get; set; }
        public string PolicySuffix { get; set; }
        public int AgentGroup { get; set; }
        public DateTime? EffectiveDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
    }
}
