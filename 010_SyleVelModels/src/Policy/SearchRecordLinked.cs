/*
 * Wraps a SearchRecord result in a LinkedRoot.
 */
namespace SyleVel.Models.Policy
{
    using System;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters;

    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Policy/")]
    public class SearchRecordLinked : LinkedRoot
    {
        public SearchRecordLinked()
        {
        }

        /// <summary>
        /// Unlike NoteLinked, no converter is attached here, so no "base" unwrapping happens.
        /// </summary>
        [DataMember]
        public SearchRecord Result { get; set; }
    }
}
