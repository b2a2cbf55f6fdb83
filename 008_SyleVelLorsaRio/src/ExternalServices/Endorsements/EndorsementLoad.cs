/*
 * Identifies an endorsement to load by bundle key, written to JSON as DocumentId.
 */
using System;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    [JsonObject(MemberSerialization.OptIn)]
    public class EndorsementLoad
    {
        [JsonProperty("DocumentId")]
        public BundleKey Key { get; private set; }

        [JsonConstructor]
        private EndorsementLoad()
        {
            // Starting from Empty means a payload without DocumentId yields Empty rather than
            // null.
            Key = BundleKey.Empty;
        }

        public EndorsementLoad(BundleKey key)
        {
            if (BundleKey.IsNullOrEmpty(key)) throw new ArgumentNullException(nameof(key));

            Key = key;
        }
    }
}
