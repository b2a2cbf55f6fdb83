/*
 * One error entry: numeric code, type and message.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.API.Rest.StoreLocatorService
{
	public class APIErrors
	{
		public int code { get; set; }
		public string type { get; set; }
		public string message { get; set; }
	}
}
