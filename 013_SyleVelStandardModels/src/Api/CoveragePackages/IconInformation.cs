/*
 * An image path with its accompanying text for a package icon.
 */
namespace SyleVel.Standard.Models.Api.CoveragePackages;

public class IconInformation
{
	public string ImagePath { get; set; }
	public string ImageText { get; set; }
}
