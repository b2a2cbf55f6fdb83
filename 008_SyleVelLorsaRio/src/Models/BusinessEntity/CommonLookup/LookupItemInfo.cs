/*
 * Describes one lookup entry for JSON: a key, category, display name and help text, plus a nested
 * collection of child entries, so entries can form a tree.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup
{
    [JsonObject(MemberSerialization.OptIn)]
    public class LookupItemInfo
    {
        [JsonProperty("key")]
        public string Key { get; set; } = string.Empty;

        [JsonProperty("category", NullValueHandling = NullValueHandling.Ignore)]
        public string Category { get; set; } = string.Empty;

        [JsonProperty("displayName")]
        public string DisplayName { get; set; } = string.Empty;

        /// <summary>
        /// As with Category, nulls are skipped on write; with no name given, the JSON key is the
        /// property name HelpText.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string HelpText { get; set; } = string.Empty;

        [JsonProperty]
        public LookupItemInfoCollection Items { get; private set; }

        /// <summary>
        /// Creating Items here means it is not null after construction, since its setter is
        /// private.
        /// </summary>
        public LookupItemInfo()
        {
            Items = new LookupItemInfoCollection();
        }
    }
}
