using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    /// <summary>
    /// Represents the serializable form of a patch document operation.
    /// </summary>
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class PatchDocument
    {
        /// <summary>
        /// Gets or sets the path within the object graph the operation is to change.
        /// </summary>
        [JsonProperty("path")]
        public string Path { get; set; }

        /// <summary>
        /// Gets or sets the operation to perform.
        /// </summary>
        [JsonProperty("op")]
        public string Operation { get; set; }

        /// <summary>
        /// Gets or sets the value to set.
        /// </summary>
        [JsonProperty("value")]
        public string Value { get; set; }
    }
}
