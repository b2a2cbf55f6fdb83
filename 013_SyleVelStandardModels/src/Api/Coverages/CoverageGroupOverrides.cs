using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Coverages;

/// <summary>
/// The class for the coverage groups customize overrides if a UI is needed to handle this.
/// </summary>
public class CoverageGroupOverrides
{
	/// <summary>
	/// Gets or sets the list of coverage codes that apply to this item.
	/// So if the coverage groups need to be moved from one place to another the customize
	/// method would handle putting this set in a different place.
	/// </summary>
	public IList<string> CoverageCodes { get; set; }

	/// <summary>
	/// Gets or sets the list of coverage groups to apply to the <see cref="AvailableCoverage"/> class
	/// instance that contains this class.
	/// </summary>
	public IList<CoverageGroups> CoverageGroups { get; set; }
}
