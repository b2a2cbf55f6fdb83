/*
 * JSON body that saves marketing data points against a policy endorsement; all three keys are
 * required, and an empty attributes array passes while a missing or null one is rejected.
 */
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.SaveMarketingInfoData;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy.Request
{
    public class SaveMarketingInfoDataRequest
    {
        [JsonProperty("policyId", Required = Required.Always)]
        public int PolicyId { get; set; }

        [JsonProperty("endorsementNumber", Required = Required.Always)]
        public int EndorsementNumber { get; set; }

        [JsonProperty("attributes", Required = Required.Always)]
        public IList<MarketingInfoApiDataPoints> Attributes { get; set; }
    }
}
