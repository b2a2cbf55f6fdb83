namespace SyleVel.Standard.Models.Api.CurrentCarrier;

/// <summary>
/// The available items that can go into current carrier dropdowns.
/// </summary>
public class CurrentCarrierBILimits
{
	/// <summary>
	/// Gets or sets the limit.
	/// </summary>
	/// <value>The limit.</value>
	public string Limit { get; set; }

	/// <summary>
	/// Gets or sets the display limit.
	/// </summary>
	/// <value>The display limit.</value>
	public string DisplayLimit { get; set; }

	/// <summary>
	/// Gets or sets the display order.
	/// </summary>
	/// <value>
	/// The display order.
	/// </value>
	public short DisplayOrder { get; set; }

	/// <summary>
	/// Gets or sets a value indicating whether this instance is default.
	/// </summary>
	/// <value>
	/// <c>true</c> if this instance is default; otherwise, <c>false</c>.
	/// </value>
	public bool IsDefault { get; set; }
}
