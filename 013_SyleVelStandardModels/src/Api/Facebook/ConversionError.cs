namespace SyleVel.Standard.Models.Api.Facebook;

/// <summary>
/// Error details returned for an ad conversion event. ErrorCode and ErrorSubCode are ints and read
/// as zero when absent, so a zero code cannot be told apart from a missing one. IsTransient
/// defaults to false when it is not supplied, so an unset flag reads the same as a non-transient
/// error.
/// </summary>
public class ConversionError
{
	/// <summary>
	/// Gets or sets the error message.
	/// </summary>
	/// <value>
	/// The error message.
	/// </value>
	public string ErrorMessage { get; set; }

	/// <summary>
	/// Gets or sets the type of the error.
	/// </summary>
	/// <value>
	/// The type of the error.
	/// </value>
	public string ErrorType { get; set; }

	/// <summary>
	/// Gets or sets the error code.
	/// </summary>
	/// <value>
	/// The error code.
	/// </value>
	public int ErrorCode { get; set; }

	/// <summary>
	/// Gets or sets the error sub code.
	/// </summary>
	/// <value>
	/// The error sub code.
	/// </value>
	public int ErrorSubCode { get; set; }

	/// <summary>
	/// Gets or sets a value indicating whether this instance is transient.
	/// </summary>
	/// <value>
	/// <c>true</c> if this instance is transient; otherwise, <c>false</c>.
	/// </value>
	public bool IsTransient { get; set; }

	/// <summary>
	/// Gets or sets the error title.
	/// </summary>
	/// <value>
	/// The error title.
	/// </value>
	public string ErrorTitle { get; set; }

	/// <summary>
	/// Gets or sets the error description.
	/// </summary>
	/// <value>
	/// The error description.
	/// </value>
	public string ErrorDescription { get; set; }

	/// <summary>
	/// Gets or sets the trace identifier.
	/// </summary>
	/// <value>
	/// The trace identifier.
	/// </value>
	public string TraceId { get; set; }
}
