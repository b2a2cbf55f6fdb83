using Newtonsoft.Json;
using SyleVel.LorsaRio.Models.Enums;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.PLConfigInfo
{
    /// <summary>
    /// This class is used as business entity in Web service which used to hold properties of GetPLConfigInfoRequest
    /// </summary>
    public class GetPLConfigInfoRequest
    {

        /// <summary>
        /// No field here is marked Required, so missing strings stay null and missing numbers or
        /// dates take their defaults, such as 0 for FirmId.
        /// </summary>
        [JsonProperty("product")]
        public string Product { get; set; }
    
        [JsonProperty("productVersion")]
        public string ProductVersion { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("firmId")]
        public int FirmId { get; set; }

        [JsonProperty("effectiveDate")]
        public DateTime EffectiveDate { get; set; }

        /// <summary>
        /// Sent as the PLConfigOptions enum; without a converter, Newtonsoft writes its numeric
        /// value.
        /// </summary>
        [JsonProperty("configKey")]
        public PLConfigOptions ConfigKey { get; set; }
    }
}
