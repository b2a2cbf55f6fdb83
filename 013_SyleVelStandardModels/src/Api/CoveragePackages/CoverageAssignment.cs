/*
 * Assigns one limit string to one coverage code within a package.
 */
namespace SyleVel.Standard.Models.Api.CoveragePackages;

public class CoverageAssignment
{
	public string CoverageCode { get; set; }
	public string Limit { get; set; }
}
