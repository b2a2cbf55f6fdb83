namespace SyleVel.Standard.Models.Api.Discount;

/// <summary>
/// the money saver options class.
/// </summary>
public class MoneySaverOption
{
	/// <summary>
	/// Gets or sets the name.
	/// </summary>
	/// <value>The name.</value>
	public string Name { get; set; }

	/// <summary>
	/// Gets or sets the label.
	/// </summary>
	/// <value>The label.</value>
	public string Label { get; set; }

	/// <summary>
	/// Gets or sets the display order.
	/// </summary>
	/// <value>The display order.</value>
	public short DisplayOrder { get; set; }

	/// <summary>
	/// Gets or sets a value indicating whether this instance is read only.
	/// </summary>
	/// <value><c>true</c> if this instance is read only; otherwise, <c>false</c>.</value>
	public bool IsReadOnly { get; set; }

	/// <summary>
	/// Gets or sets the default value.
	/// </summary>
	/// <value>The default value.</value>
	public string DefaultValue { get; set; }
}
