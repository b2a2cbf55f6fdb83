using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Coverages;

/// <summary>
/// The coverage defaults Api response.
/// </summary>
public class CoverageDefaultsApiResponse
{
	/// <summary>
	/// Gets or sets the coverage defaults.
	/// </summary>
	public IDictionary<int, IReadOnlyList<DefaultLimit>> CoverageDefaults { get; set; }
}
