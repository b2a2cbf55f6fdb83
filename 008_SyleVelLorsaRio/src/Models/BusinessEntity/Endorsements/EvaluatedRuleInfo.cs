/*
 * Records one evaluated rule as a key, a description, and IsStop, a flag that Json.NET serializes
 * along with the other two.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    using Newtonsoft.Json;
    using System;

    [JsonObject(MemberSerialization.OptIn)]
    public class EvaluatedRuleInfo
    {
        [JsonProperty]
        public String Key { get; set; }

        [JsonProperty]
        public String Description { get; set; }

        [JsonProperty]
        public Boolean IsStop { get; set; }
    }//End of Class EvaluatedRuleInfo
}
