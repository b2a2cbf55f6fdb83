using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Coverages;

/// <summary>
/// this class is to handle the group theory for the coverages that were introduced in 2023,
/// however this can be used for some of the older housing + auto packages as there are less
/// UI items needed by the clients to handle.
/// </summary>
public class CoverageGroups
{
	/// <summary>
	/// Gets or sets the name to go to the tool tip and to explain what the coverage group is for.
	/// </summary>
	public string Name { get; set; }

	/// <summary>
	/// Gets or sets the value, which is typically the coverage code, to share the current selection.
	/// This can show the option chosen on summary.
	/// </summary>
	public string Value { get; set; }

	/// <summary>
	/// Gets or sets a value indicating whether this group has multiple items and need a dropdown.
	/// </summary>
	public bool ShouldCreateDropdown { get; set; }

	/// <summary>
	/// Gets or sets a value indicating whether this item is selected.
	/// </summary>
	public bool IsSelected { get; set; }

	/// <summary>
	/// Gets the list of coverage options, which is to share which coverages are in this group.
	/// </summary>
	public IList<CoverageOptions> CoverageOptions { get; set; }
}
