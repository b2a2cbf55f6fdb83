namespace SyleVel.Standard.Models.Api.GaragingTerritory
{
	/// <summary>
	/// Class CitiesTownshipsByZipApiRequest.
	/// Inherits from CountiesByZipApiRequest since the current request parameters are the same.
	/// </summary>
	/// <seealso cref="SyleVel.Standard.Models.Api.GaragingTerritory.CountiesByZipApiRequest" />
	public class CitiesTownshipsByZipApiRequest : CountiesByZipApiRequest
	{
	}
}
