using SyleVel.LorsaRio.Models.Enums;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.PolicyDocuments
{
    /// <summary>
    /// This class is used as business entity in Web service which used to hold properties of GetPolicySummaryDocs
    /// </summary>
    public class GetPolicySummaryDocsRequest
    {
        /// <summary>
        /// This property is used to hold value of PolicyID
        /// </summary>
        [JsonProperty("policyId", Required = Required.Always)]
        public int PolicyID { get; set; }

        /// <summary>
        /// This property is used to hold value of PolicyNumber
        /// </summary>
        [JsonProperty("policyNumber", Required = Required.Always)]
        public string PolicyNumber { get; set; }

        /// <summary>
        /// This property is used to hold value of EndorsementNumber
        /// </summary>
        [JsonProperty("endorsementNumber", Required = Required.Always)]
        public int EndorsementNumber { get; set; }

        /// <summary>
        /// This property is used to hold value of EffectiveDate
        /// </summary>
        [JsonProperty("effectiveDate", Required = Required.Always)]
        public DateTime EffectiveDate { get; set; }

        /// <summary>
        /// This property is used to hold value of IncludeAME
        /// </summary>
        [JsonProperty("includeAME", Required = Required.Always)]
        public bool IncludeAME { get; set; }

        /// <summary>
        /// This property is used to hold value of IncludeEpostDocs
        /// </summary>
        [JsonProperty("includeEpostDocs")]
        public bool IncludeEpostDocs { get; set; }

        /// <summary>
        /// The JSON name starts with a capital letter, unlike the other fields, and Newtonsoft
        /// requires it to be present; a missing Product fails deserialization instead of
        /// defaulting.
        /// </summary>
        [JsonProperty("Product", Required = Required.Always)]
        public NPSProducts Product { get; set; }        
    }
}
