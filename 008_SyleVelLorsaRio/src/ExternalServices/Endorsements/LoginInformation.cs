/*
 * Flat login details for endorsement calls. Opt-in serialization writes each of the five
 * properties under its own name.
 */
namespace SyleVel.LorsaRio.ExternalServices.Endorsements;

using Newtonsoft.Json;

[JsonObject(MemberSerialization.OptIn)]
public class LoginInformation
{
	[JsonProperty]
	public int EmployeeNumber { get; set; }
	[JsonProperty]
	public string LoginProviderType { get; set; }
	[JsonProperty]
	public string LoginType { get; set; }
	[JsonProperty]
	public string UserId { get; set; }
	[JsonProperty]
	public string UserName { get; set; }
}
