using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.ModelDefaults;

/// <summary>
/// Records a defaulted question response for one class and reference id. Changes starts as an empty
/// list, so callers can add to it at once, unless a setter replaces it with null.
/// </summary>
public class DefaultedProperty
{
	/// <summary>
	/// Gets or sets the name of the class.
	/// </summary>
	/// <value>
	/// The name of the class.
	/// </value>
	public string ClassName { get; set; }

	/// <summary>
	/// Gets or sets the reference identifier.
	/// </summary>
	/// <value>
	/// The reference identifier.
	/// </value>
	public int ReferenceId { get; set; }

	/// <summary>
	/// Gets or sets the name of the question.
	/// </summary>
	/// <value>
	/// The name of the question.
	/// </value>
	public string QuestionName { get; set; }

	/// <summary>
	/// Gets or sets the changes made to the default response.
	/// </summary>
	/// <value>
	/// The changes.
	/// </value>
	public IList<TrackedChange> Changes { get; set; } = new List<TrackedChange>();
}
