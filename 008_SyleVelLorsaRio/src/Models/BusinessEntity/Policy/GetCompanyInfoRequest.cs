/*
 * JSON body for a company-info lookup; all five keys are required, so a missing key or a null
 * value for any of them, effectiveDate included despite its nullable type, makes Newtonsoft
 * deserialization throw.
 */
using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class GetCompanyInfoRequest
    {
        [JsonProperty("firmId", Required = Required.Always)]
        public int FirmId { get; set; }
        [JsonProperty("product", Required = Required.Always)]
        public string Product { get; set; }
        [JsonProperty("productVersion", Required = Required.Always)]
        public string ProductVersion { get; set; }
        [JsonProperty("state", Required = Required.Always)]
        public string State { get; set; }
        [JsonProperty("effectiveDate", Required = Required.Always)]
        public DateTime? EffectiveDate { get; set; }
    }
}
