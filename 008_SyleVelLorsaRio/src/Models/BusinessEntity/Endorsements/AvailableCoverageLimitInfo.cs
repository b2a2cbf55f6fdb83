/*
 * Describes one limit choice for a coverage; only JsonProperty members are serialized, and Key and
 * Category are fixed after construction while Name stays writable.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    [JsonObject(MemberSerialization.OptIn)]
    public class AvailableCoverageLimitInfo
    {
        #region Constructors and decontructors

        [JsonConstructor]
        internal AvailableCoverageLimitInfo()
        {
        }

        /// <summary>
        /// No argument is checked here, so null or empty values are stored as given.
        /// </summary>
        public AvailableCoverageLimitInfo(
            string key,
            string category,
            string name)
        {
            this.Key = key;
            this.Category = category;
            this.Name = name;
        }

        #endregion Constructors and decontructors

        #region Public properties

        [JsonProperty]
        public string Key { get; private set; }

        [JsonProperty]
        public string Category { get; private set; }

        [JsonProperty]
        public string Name { get; set; }

        #endregion Public properties
    }
}
