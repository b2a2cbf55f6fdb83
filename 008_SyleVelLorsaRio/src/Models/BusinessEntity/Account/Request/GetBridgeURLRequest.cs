/*
 * Request body for getting a bridge URL, naming the source and destination apps, the page, scope,
 * grant type and endorsement details. Each property has a fixed JSON name set by JsonProperty;
 * EndmtEffDate keeps its capitalized name rather than camel case.
 */
using SyleVel.LorsaRio.Models.Enums;
using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Account.Request
{
    public class GetBridgeURLRequest
    {
        [JsonProperty("userName")]
        public string UserName { get; set; }
        /// <summary>
        /// Non-nullable ints, so an omitted employee number or policy id deserializes as zero.
        /// </summary>
        [JsonProperty("employeeNumber")]
        public int EmployeeNumber { get; set; }

        [JsonProperty("policyId")]
        public int PolicyId { get; set; }

        [JsonProperty("sourceAppName")]
        public string SourceAppName { get; set; }

        [JsonProperty("sourceAppReturnUrl")]
        public string SourceAppReturnUrl { get; set; }

        [JsonProperty("destinationAppName")]
        public string DestinationAppName { get; set; }
        [JsonProperty("destinationAppUrl")]
        public string DestinationAppUrl { get; set; }
        [JsonProperty("destinationAppPageName")]
        public string DestinationAppPageName { get; set; }
        [JsonProperty("scope")]
        public string Scope { get; set; }
        [JsonProperty("grantType")]
        public string GrantType { get; set; }

        /// <summary>
        /// Non-nullable DateTime, so an absent value becomes DateTime.MinValue rather than null.
        /// </summary>
        [JsonProperty("EndmtEffDate")]
        public DateTime EndmtEffDate { get; set; }
        [JsonProperty("isQuoteOlnyEndorsement")]
        public bool IsQuoteOlnyEndorsement { get; set; }
        [JsonProperty("endorsementType")]
        public EndorsementType EndorsementType { get; set; }
        [JsonProperty("isMasterAgent")]
        public bool IsMasterAgent { get; set; }
    }
}
