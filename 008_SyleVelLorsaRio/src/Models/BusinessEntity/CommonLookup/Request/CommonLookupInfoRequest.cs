/*
 * The base lookup request: a policy number, a lookup option and a parameter collection. Only these
 * three marked members are serialized. The constructor creates Parameters, whose setter is
 * private.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using SyleVel.LorsaRio.Models.Enums;

namespace SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Request
{
    [JsonObject(MemberSerialization.OptIn)]
    public class CommonLookupInfoRequest
    {
        [JsonProperty("policyNumber")]
        public string PolicyNumber { get; set; }

        [JsonProperty(ItemConverterType = typeof(StringEnumConverter))]
        public CommonLookupOption OptionFlag { get; set; }

        [JsonProperty("parameters")]
        public LookupParameterCollection Parameters { get; private set; }
        public CommonLookupInfoRequest()
        {
            Parameters = new LookupParameterCollection();
        }
    }
}
