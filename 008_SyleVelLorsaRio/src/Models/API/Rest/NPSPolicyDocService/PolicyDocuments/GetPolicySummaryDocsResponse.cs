/*
 * Lists the summary documents returned for a policy. Docs starts as an empty list, so a response
 * built in code can be enumerated at once. Each PolicyDocs entry describes one stored file with
 * its policy, quote, insured, user and request source.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSPolicyDocService.PolicyDocuments
{
    /// <summary>
    /// Get Policy Summary Response 
    /// </summary>
    public class GetPolicySummaryDocsResponse
    {
        public List<PolicyDocs> Docs { get; set; } = new List<PolicyDocs>();
    }

    /// <summary>
    /// Policy Docs Object
    /// </summary>
    public class PolicyDocs
    {
        public int TransLogId { get; set; }

        public string FileName { get; set; }

        public string FileType { get; set; }

        public string Lob { get; set; }

        public int EmployeeNum { get; set; }

        public string Activity { get; set; }

        /// <summary>
        /// The two timestamps are nullable, so an absent value stays null, while the int ids
        /// default to 0 when missing.
        /// </summary>
        public DateTime? TransTimeStamp { get; set; }

        public string PolicyNum { get; set; }

        public string PolicyEndmtNum { get; set; }

        public int QuoteNum { get; set; }

        public int PolicyId { get; set; }

        public int InsId { get; set; }

        public string InsName { get; set; }

        public string UserName { get; set; }

        public string UserFullName { get; set; }

        public string Requestor { get; set; }

        public string RequestSource { get; set; }

        public DateTime? DateEffective { get; set; }

        public string PrintOption { get; set; }

        public int LibraryIndex { get; set; }
    }
}
