/*
 * Request body for producing a signing URL; JsonProperty gives each member a camel-case JSON name.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Esignature
{
    public class ProduceEsignatureUrlRequest
    {        
        [JsonProperty("policyId")]
        public int PolicyId { get; set; }
      
        [JsonProperty("popPage")]
        public string PopPage { get; set; }
       
        [JsonProperty("source")]
        public string Source { get; set; }
       
        [JsonProperty("recipients")]
        public List<Recipient> Recipients { get; set; }
       
        [JsonProperty("showSignatureRequiredPopup")]
        public bool ShowSignatureRequiredPopup { get; set; }
        
        /// <summary>
        /// Newtonsoft.Json writes each pair as an object with Key and Value members, and unlike a
        /// dictionary, a list keeps duplicate keys.
        /// </summary>
        [JsonProperty("trackingTagValues")]
        public List<KeyValuePair<string,string>> TrackingTagValues { get; set; }
    }
}
