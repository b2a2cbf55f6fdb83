namespace SyleVel.Standard.Models.Api.Esignature;

/// <summary>
/// EsignatureUrlInfo Class
/// </summary>
public class EsignatureUrlInfo
{
	/// <summary>
	/// Gets or sets the policy identifier.
	/// </summary>
	public int PolicyId { get; set; }

	/// <summary>
	/// Url to open for the eSignature
	/// </summary>
	public string Url { get; set; }
}
