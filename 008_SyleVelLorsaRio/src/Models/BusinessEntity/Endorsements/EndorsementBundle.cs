/*
 * Describes a deserialized endorsement bundle: a key, an event group, a schema name with a version
 * number, and the policy data. Every setter is private, so the values come from Json.NET.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    using Newtonsoft.Json;
    using System;

    [JsonObject(MemberSerialization.OptIn)]
    public class EndorsementBundle
    {
        #region Properties
        [JsonProperty]
        public BundleKey Key { get; private set; }

        [JsonProperty]
        public Guid EventGroupKey { get; private set; }

        [JsonProperty]
        public string Schema { get; private set; }

        [JsonProperty]
        public int Version { get; private set; }

        [JsonProperty]
        public EndorsementPolicy Policy { get; private set; }

        #endregion Properties

        [JsonConstructor]
        private EndorsementBundle()
        {
            // Json.NET runs this constructor before it fills properties, so Key stays
            // BundleKey.Empty when the JSON has no Key.
            Key = BundleKey.Empty;
        }
    }//End of Class EndorsementBundle

}//End of Namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
