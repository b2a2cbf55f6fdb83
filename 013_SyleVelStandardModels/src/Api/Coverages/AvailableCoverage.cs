using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Coverages;

/// <summary>
/// AvailableCoverage Class.
/// </summary>
public class AvailableCoverage
{
	/// <summary>
	/// Gets the coverage code.
	/// </summary>
	/// <value>The coverage code.</value>
	public string CoverageCode { get; set; }

	/// <summary>
	/// Gets the level.
	/// </summary>
	/// <value>
	/// The level.
	/// </value>
	public string Level { get; set; }

	/// <summary>
	/// Gets the coverage description.
	/// </summary>
	/// <value>The coverage description.</value>
	public CoverageInformation CoverageInformation { get; set; }

	/// <summary>
	/// Gets the available limits.
	/// </summary>
	/// <value>The available limits.</value>
	public IReadOnlyList<AvailableLimit> AvailableLimits { get; set; }

	/// <summary>
	/// Gets the coverage options.
	/// </summary>
	/// <value>The coverage options.</value>
	public IList<CoverageOptions> CoverageOptions { get; set; }

	/// <summary>
	/// Gets or sets the coverage groups.
	/// </summary>
	/// <value>The coverage groups for this item.</value>
	public IList<CoverageGroups> CoverageGroups { get; set; }
}
