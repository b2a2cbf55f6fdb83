using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace SyleVel.LorsaRio.Shared.Client.Core.Models
{
    /// <summary>
    /// Generic response.
    /// </summary>
    public class GenericResponse
    {
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="GenericResponse"/> is successful.
        /// </summary>
        /// <value>
        ///   <c>true</c> if successful; otherwise, <c>false</c>.
        /// </value>
        public bool Successful { get; set; }

        /// <summary>
        /// Gets or sets the messages.
        /// </summary>
        /// <value>
        /// The messages.
        /// </value>
        public List<string> Messages { get; set; }

        /// <summary>
        /// Gets or sets the metadata.
        /// </summary>
        /// <value>
        /// The metadata.
        /// </value>
        [JsonIgnore]
        public Dictionary<string, string> Metadata { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GenericResponse"/> class.
        /// </summary>
        public GenericResponse()
        {
            // Both collections start empty instead of null, so callers can add messages or
            // metadata without a null check.
            Messages = new List<string>();
            // Metadata is marked JsonIgnore, so it is never serialized; on a deserialized response
            // it holds only this empty dictionary.
            Metadata = new Dictionary<string, string>();
        }
    }

    /// <summary>
    /// List response.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <seealso cref="SyleVel.LorsaRio.Shared.Client.Core.Models.GenericResponse" />
    public class ListResponse<T> : GenericResponse
    {
        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>
        /// The items.
        /// </value>
        public List<T> Items { get; set; }
    }

    /// <summary>
    /// Value response.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <seealso cref="SyleVel.LorsaRio.Shared.Client.Core.Models.GenericResponse" />
    public class ValueResponse<T> : GenericResponse
    {
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public T Value { get; set; }
    }
}
