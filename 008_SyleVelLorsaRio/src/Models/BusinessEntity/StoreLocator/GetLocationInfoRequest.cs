/*
 * Request body holding one identifier, read from and written to JSON as id.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.StoreLocator;

public class GetLocationInfoRequest
{
	[JsonProperty("id")]
	public string Id { get; set; }
}
