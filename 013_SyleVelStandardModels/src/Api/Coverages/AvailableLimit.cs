namespace SyleVel.Standard.Models.Api.Coverages;

/// <summary>
/// AvailableLimit Class.
/// </summary>
public class AvailableLimit
{
	/// <summary>
	/// Gets the limit.
	/// </summary>
	/// <value>The limit.</value>
	public string Limit { get; set; }

	/// <summary>
	/// Gets or sets the print display.
	/// </summary>
	/// <value>
	/// The print display.
	/// </value>
	public string PrintDisplay { get; set; }

	/// <summary>
	/// Gets the display limit.
	/// </summary>
	/// <value>The display limit.</value>
	public string DisplayLimit { get; set; }

	/// <summary>
	/// Gets or sets the first sort value.
	/// </summary>
	/// <value>
	/// The sort value1.
	/// </value>
	public int SortValue1 { get; set; }

	/// <summary>
	/// Gets or sets the second sort value.
	/// </summary>
	/// <value>
	/// The sort value2.
	/// </value>
	public int SortValue2 { get; set; }
}
