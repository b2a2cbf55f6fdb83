/*
 * JSON body for a requote URL request, carrying policy id, base URL, plan code, product, agent,
 * employee, state, ZIP code, media code and cancellation date. Each of the ten keys is required,
 * so leaving any out or sending null makes deserialization throw.
 */
using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy.Request
{
    public class RequoteURLRequest
    {
        [JsonProperty("policyId", Required = Required.Always)]
        public int PolicyId { get; set; }

        [JsonProperty("baseUrl", Required = Required.Always)]
        public string BaseURL { get; set; }

        /// <summary>
        /// The JSON key is written plancode in all lower case, unlike the camel-cased keys around
        /// it, and serialization emits that spelling.
        /// </summary>
        [JsonProperty("plancode", Required = Required.Always)]
        public string Plancode { get; set; }

        [JsonProperty("product", Required = Required.Always)]
        public string Product { get; set; }

        [JsonProperty("agentId", Required = Required.Always)]
        public int AgentID { get; set; }

        [JsonProperty("employeeNum", Required = Required.Always)]
        public int EmployeeNum { get; set; }

        [JsonProperty("state", Required = Required.Always)]
        public string State { get; set; }

        [JsonProperty("zipCode", Required = Required.Always)]
        public string ZipCode { get; set; }

        [JsonProperty("mediaCode", Required = Required.Always)]
        public string MediaCode { get; set; }

        /// <summary>
        /// A non-nullable DateTime, so this field cannot carry a null cancellation date.
        /// </summary>
        [JsonProperty("policyCancellationDate", Required = Required.Always)]
        public DateTime PolicyCancellationDate { get; set; }



    }
}
