/*
 * Carries a quote lookup by integer quote number and last name, with a product type and an
 * ancillary-costs flag, each bound to a camelCase JSON key.
 */
using Newtonsoft.Json;
using SyleVel.LorsaRio.Models.Enums;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Routing
{
    public class SearchQuoteByNumber
    {
		 
        [JsonProperty("quoteNumber")]
        public int QuoteNumber { get; set; }

      
		[JsonProperty("lastName")]
		public string LastName { get; set; }
   
        [JsonProperty ("isIncludeAncillaryCosts")]
		public bool IsIncludeAncillaryCosts { get; set; }

		[JsonProperty("productType")]
		public ProductType ProductType { get; set; }
	}
}
