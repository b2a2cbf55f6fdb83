/*
 * Describes one coverage that can be offered, with its selectable limits; only members marked
 * JsonProperty are serialized. Both constructors create the Limits collection, so it is not null
 * after construction.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    [JsonObject(MemberSerialization.OptIn)]
    public class AvailableCoverageInfo
    {
        #region Constructors and decontructors

        /// <summary>
        /// Newtonsoft.Json uses this internal constructor when deserializing, so Key is filled from
        /// JSON through its private setter and is not checked for null or empty.
        /// </summary>
        [JsonConstructor]
        internal AvailableCoverageInfo()
        {
            this.Limits = new AvailableCoverageLimitCollection();
        }

        public AvailableCoverageInfo(string key)
        {
            // Null and empty keys both throw ArgumentNullException, so new
            // AvailableCoverageInfo("") fails just like a null key.
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }

            this.Key = key;
            Limits = new AvailableCoverageLimitCollection();
        }

        #endregion Constructors and decontructors

        #region Public properties

        [JsonProperty]
        public string Key { get; private set; }

        [JsonProperty]
        public string Category { get; set; }

        [JsonProperty]
        public string RiskType { get; set; }

        [JsonProperty]
        public string Name { get; set; }

        [JsonProperty]
        public string HelpText { get; set; }

        [JsonProperty]
        public AvailableCoverageLimitCollection Limits { get; private set; }

        #endregion Public properties
    }
}
