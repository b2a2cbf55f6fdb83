/*
 * Defines the JSON request and response bodies for resolving a person key from a name, address,
 * contact details and birth date. Attributes map each property to a camelCase JSON name.
 */
#nullable disable
using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.ExternalServices.MasterDataManagement
{
    public class PersonKeyRequest
    {
        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("addressLine1")]
        public string AddressLine1 { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("zip")]
        public string Zip { get; set; }

        [JsonProperty("phone")]
        public string Phone { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        /// <summary>
        /// A non-nullable DateTime, so an unset birth date holds DateTime.MinValue rather than
        /// null.
        /// </summary>
        [JsonProperty("birthDate")]
        public DateTime BirthDate { get; set; }
    }

    public class PersonKeyResponse
    {
        /// <summary>
        /// Stays 0 when the key is absent from the response JSON.
        /// </summary>
        [JsonProperty("personKey")]
        public int PersonKey { get; set; }

        [JsonProperty("orderedFromVendor")]
        public bool OrderedFromVendor { get; set; }
    }
}
