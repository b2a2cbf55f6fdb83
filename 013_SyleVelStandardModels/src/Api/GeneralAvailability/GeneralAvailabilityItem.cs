namespace SyleVel.Standard.Models.Api.GeneralAvailability;

/// <summary>
/// General Availability item class.
/// </summary>
public class GeneralAvailabilityItem
{
	/// <summary>
	/// Gets or sets the name.
	/// </summary>
	/// <value>The name.</value>
	public string DisplayText { get; set; }

	/// <summary>
	/// Gets or sets the value.
	/// </summary>
	/// <value>The value.</value>
	public string DisplayValue { get; set; }

	/// <summary>
	/// Gets or sets the display order.
	/// </summary>
	/// <value>The display order.</value>
	public int DisplayOrder { get; set; }
}
