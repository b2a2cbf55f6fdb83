/*
 * Holds one opt-in JSON member, SearchString, whose private setter keeps it read-only outside the
 * class.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Request
{
    [JsonObject(MemberSerialization.OptIn)]
    public class LienholderLookupRequest
    {
        [JsonProperty]
        public string SearchString { get; private set; }
    }
}
