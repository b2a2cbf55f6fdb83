/*
 * Lists document-signing events for data-contract serialization; unlike most enums here it lacks
 * Serializable, and None is 0, the default, while Unknown is 6.
 */
using System.Runtime.Serialization;

using SyleVel.Attributes;

namespace SyleVel.Models.Documents
{
    [DataContract(Namespace = "http://SyleVel.Models/Documents/Enums/")]
    public enum DocuSignEvent
    {
        [EnumMember]
        [StringValue("")]
        None,
        [EnumMember]
        Timeout,
        [EnumMember]
        SignComplete,
        [EnumMember]
        Decline,
        [EnumMember]
        ViewComplete,
        [EnumMember]
        Cancel,
        [EnumMember]
        Unknown
    }
}
