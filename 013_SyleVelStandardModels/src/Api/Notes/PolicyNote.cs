using System;

namespace SyleVel.Standard.Models.Api.Notes
{
	/// <summary>
	/// Note record tied to a policy and a quote number. EnteredDate and NoteDate are separate
	/// fields, so a note can carry a date other than when it was entered. When a value is not set,
	/// the integer ids read as zero and the DateTime fields read as DateTime.MinValue, so the type
	/// alone cannot tell an unset value from a real zero.
	/// </summary>
	public class PolicyNote
	{
		/// <summary>
		/// Gets or sets the policy note id.
		/// </summary>
		/// <value>
		/// The policy note id.
		/// </value>
		public int PolicyNoteId { get; set; }

		/// <summary>
		/// Gets or sets the policy identifier.
		/// </summary>
		/// <value>
		/// The policy identifier.
		/// </value>
		public int PolicyId { get; set; }

		/// <summary>
		/// Gets or sets the quote number.
		/// </summary>
		/// <value>
		/// The quote number.
		/// </value>
		public int QuoteNum { get; set; }

		/// <summary>
		/// Gets or sets the type of the note.
		/// </summary>
		/// <value>
		/// The type of the note.
		/// </value>
		public string NoteType { get; set; }

		/// <summary>
		/// Gets or sets the employee number.
		/// </summary>
		/// <value>
		/// The employee number.
		/// </value>
		public int EmployeeNumber { get; set; }

		/// <summary>
		/// Gets or sets the entered date.
		/// </summary>
		/// <value>
		/// The entered date.
		/// </value>
		public DateTime EnteredDate { get; set; }

		/// <summary>
		/// Gets or sets the note.
		/// </summary>
		/// <value>
		/// The note.
		/// </value>
		public string Note { get; set; }

		/// <summary>
		/// Gets or sets the note date.
		/// </summary>
		/// <value>
		/// The note date.
		/// </value>
		public DateTime NoteDate { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this instance is a call log.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is a call log; otherwise, <c>false</c>.
		/// </value>
		public bool IsCallLog { get; set; }
	}
}
