using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Coverages;

/// <summary>
/// The Api class for the class <see cref="CoverageDefaultRules"/>.
/// </summary>
public class CoverageDefaultRulesResponse
{
	/// <summary>
	/// Gets or sets the coverage code.
	/// </summary>
	public string CoverageCode { get; set; }

	/// <summary>
	/// Gets or sets the default rules for coverage purchase.
	/// </summary>
	public IList<DefaultLimitRules> DefaultLimitRules { get; set; }
}
