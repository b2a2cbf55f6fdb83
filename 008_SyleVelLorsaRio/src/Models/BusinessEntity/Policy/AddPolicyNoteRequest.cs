/*
 * JSON body for adding a note to a policy: policyId must be present and non-null or Newtonsoft
 * deserialization throws, while noteType and note may be missing and stay null.
 */
using Newtonsoft.Json;
using System.ComponentModel;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class AddPolicyNoteRequest
    {
        [JsonProperty("policyId", Required = Required.Always)]
        public int PolicyID { get; set; }
        [JsonProperty("noteType")]        
        public string NoteType { get; set; }
        [JsonProperty("note")]
        public string Note { get; set; }
        /// <summary>
        /// Populate fills a missing key from DefaultValue, so a body without employeeNumber reads 0
        /// and one without quoteNumber reads -1.
        /// </summary>
        [JsonProperty("employeeNumber", DefaultValueHandling = DefaultValueHandling.Populate)]
        [DefaultValue(0)]
        public int EmployeeNumber { get; set; }
        [JsonProperty("quoteNumber", DefaultValueHandling = DefaultValueHandling.Populate)]
        [DefaultValue(-1)]
        public int QuoteNumber { get; set; }
        
    }
}
