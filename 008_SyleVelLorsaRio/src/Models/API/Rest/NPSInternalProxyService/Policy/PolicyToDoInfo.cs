/*
 * One follow-up item on a policy: its id and source rule, proof status, and nullable reminder and
 * action dates.
 */
using System;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class PolicyToDoInfo
    {
        public string TodoId { get; set; }
        public string SourceRuleNumber { get; set; }
        public string ProofStatus { get; set; }
        public DateTime? ReminderDate { get; set; }
        public DateTime? ActionDate { get; set; }
    }
}
