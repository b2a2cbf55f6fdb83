/*
 * Carries the fields of a note to add; NoteDate is a plain DateTime, so leaving it unset keeps
 * DateTime.MinValue.
 */
using System;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.AddPolicyNoteByPolicyId
{
    public class AddPolicyNoteByPolicyIdRequest
    {
        public int EmployeeNumber { get; set; }
        public bool IsCallLog { get; set; }
        public string? Note { get; set; }
        public DateTime NoteDate { get; set; }
        public string? NoteType { get; set; }
        public int QuoteNumber { get; set; }
    }
}
