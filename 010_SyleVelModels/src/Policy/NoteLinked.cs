/*
 * Wraps a single Note in a LinkedRoot for serialization.
 */
namespace SyleVel.Models.Policy
{
    using System;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters;

    using Newtonsoft.Json;

    using SyleVel.Models.Json.Converters;

    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Policy/")]
    public class NoteLinked : LinkedRoot
    {
        public NoteLinked()
        {
        }

        protected NoteLinked(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// BaseFillConverter lets the JSON put Note's values under a nested "base" object, which is
        /// applied before the top-level ones.
        /// </summary>
        [DataMember]
        [JsonConverter(typeof(BaseFillConverter))]
        public Note Note { get; set; }
    }
}
