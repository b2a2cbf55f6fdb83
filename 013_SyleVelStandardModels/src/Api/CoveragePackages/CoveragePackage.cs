/*
 * Describes one coverage package: id, name, display order, description, the coverage limits it
 * assigns, its icons and its payment-type scenarios.
 */
#region using directives

using System.Collections.Generic;

#endregion

namespace SyleVel.Standard.Models.Api.CoveragePackages;

public class CoveragePackage
{
	public string PackageId { get; set; }
	public string PackageName { get; set; }
	public int DisplayOrder { get; set; }
	public string Description { get; set; }
	public IList<CoverageAssignment> CoverageAssignments { get; set; }
	public IList<IconInformation> Icons { get; set; }
	public IList<Scenario> Scenarios { get; set; }
}
