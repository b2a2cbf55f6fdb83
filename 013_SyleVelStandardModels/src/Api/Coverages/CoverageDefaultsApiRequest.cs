namespace SyleVel.Standard.Models.Api.Coverages;

/// <summary>
/// The coverage defaults Api request.
/// </summary>
public class CoverageDefaultsApiRequest
{
	/// <summary>
	/// Gets the context.
	/// </summary>
	public IRequestContext Context { get; set; }

	/// <summary>
	/// Gets the container.
	/// </summary>
	public CoreContainer Container { get; set; }
}
