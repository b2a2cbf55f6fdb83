/*
 * Wraps the result of adding a note in the usual success flag, message list and nullable
 * AddPolicyInfo value.
 */
using System;
using System.Collections.Generic;
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.AddPolicyNoteByPolicyId;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.AddPolicyNoteByPolicyId
{
    public class AddPolicyNoteByPolicyIdResponse 
    {
        #region  Public Properties
        public bool IsSuccessful { get; set; }
        public List<string>? Messages { get; set; }
        public AddPolicyInfo? Value { get; set; }
        #endregion Public Properties
    }

    /// <summary>
    /// Repeats the request's fields but makes each one nullable and adds EnteredDate and PolicyId,
    /// so callers test each member for null before use.
    /// </summary>
    public class AddPolicyInfo 
    {
        public DateTime? EnteredDate { get; set; }
        public int? EmployeeNumber { get; set; }
        public bool? IsCallLog { get; set; }
        public string? Note { get; set; }
        public DateTime? NoteDate { get; set; }
        public string? NoteType { get; set; }
        public int? PolicyId { get; set; }
        public int? QuoteNumber { get; set; }
    }
}
