/*
 * Request for adding a note to a quote: its text and type, the employee number, and whether it is
 * a call log.
 */
namespace SyleVel.Standard.Models.Api.Notes
{
    public class AddNoteApiRequest
    {
        public int EmployeeNumber { get; set; }

        public bool IsCallLog { get; set; }

        public string Note { get; set; }

        public string NoteType { get; set; }

        public int QuoteNumber { get; set; }
    }
}
