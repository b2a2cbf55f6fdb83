/*
 * Carries the criteria for a quote search: last name, email address, an optional date of birth, a
 * product type and an ancillary-costs flag, each under a camelCase JSON key.
 */
using Newtonsoft.Json;
using SyleVel.LorsaRio.Models.Enums;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Routing
{
    public class SearchQuoteByName
    {

		public SearchQuoteByName() : base() { }
        
        [JsonProperty("lastName")]
        public string LastName { get; set; }
       

        [JsonProperty("emailAddress")]
        public string EmailAddress { get; set; }


       
        [JsonProperty("isIncludeAncillaryCosts")]
		public bool IsIncludeAncillaryCosts { get; set; }

		[JsonProperty("dateOfBirth")]
        public DateTime? DateOfBirth { get; set; }

		[JsonProperty("productType")]
		public ProductType ProductType { get; set; }

        /// <summary>
        /// When the JSON omits searchResultLimit, the initialiser's value of 5 stays in place.
        /// </summary>
        [JsonProperty("searchResultLimit")]
        public int SearchResultLimit { get; set; } = 5;
	}
}
