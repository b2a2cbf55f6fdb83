/*
 * Request body with a zip code and a result limit that stays at 5 when the JSON omits it.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.StoreLocator;

public class GetStoreLoationsRequest
{
	[JsonProperty("zipCode")]
	public string ZipCode { get; set; }

	[JsonProperty("searchResultLimit")]
	public int SearchResultLimit { get; set; } = 5;
}
