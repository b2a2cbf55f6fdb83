namespace SyleVel.Standard.Models.Api.Coverages;

/// <summary>
/// Class Coverage Information.
/// </summary>
public class CoverageInformation
{
	/// <summary>
	/// Gets the description.
	/// </summary>
	/// <value>The description.</value>
	public string Description { get; set; }

	/// <summary>
	/// Gets the coverage level.
	/// </summary>
	/// <value>The level.</value>
	public string Level { get; set; }

	/// <summary>
	/// Gets the constraint.
	/// </summary>
	/// <value>The constraint.</value>
	public string Constraint { get; set; }

	/// <summary>
	/// Gets the tooltip.
	/// </summary>
	/// <value>The tooltip.</value>
	public string ToolTip { get; set; }

	/// <summary>
	/// Gets the alternative free text.
	/// </summary>
	/// <value>The tooltip alt.</value>
	public string ToolTipAlt { get; set; }

	/// <summary>
	/// Gets the display order.
	/// </summary>
	/// <value>
	/// The display order.
	/// </value>
	public short DisplayOrder { get; set; }

	/// <summary>
	/// Gets the type of the coverage.
	/// </summary>
	/// <value>
	/// The type of the coverage.
	/// </value>
	public string CoverageType { get; set; }

	/// <summary>
	/// Gets a value indicating whether this instance is r v only.
	/// </summary>
	/// <value><c>true</c> if this instance is r v only; otherwise, <c>false</c>.</value>
	public bool IsRVOnly { get; set; }

	/// <summary>
	/// Gets the multi coverage.
	/// </summary>
	/// <value>The multi coverage value.</value>
	public string MultiCoverage { get; set; }

	/// <summary>
	/// Gets the RV tool tip.
	/// </summary>
	/// <value>The RV tool tip.</value>
	public string RVToolTip { get; set; }

	/// <summary>
	/// Gets a value indicating whether this instance has options.
	/// </summary>
	/// <value>
	/// <c>true</c> if this instance has options; otherwise, <c>false</c>.
	/// </value>
	public bool HasOptions { get; set; }

	/// <summary>
	/// Gets a value indicating whether to exclude [coverage screen].
	/// </summary>
	/// <value><c>true</c> if [exclude coverage screen] otherwise, <c>false</c>.</value>
	public bool ShouldExcludeCoverage { get; set; }

	/// <summary>
	/// Gets or sets a value indicating whether this instance has groups.
	/// </summary>
	/// <value>
	///   <c>true</c> if this instance has groups; otherwise, <c>false</c>.
	/// </value>
	public bool HasGroups { get; set; }

	/// <summary>
	/// Gets a value indicating whether this instance has default rules.
	/// </summary>
	/// <value><c>true</c> if this instance has default rules; otherwise, <c>false</c>.</value>
	public bool HasDefaultRules { get; set; }
}
