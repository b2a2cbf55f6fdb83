/*
 * Policy term positions serialized by name, with Previous as the zero default.
 */
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.Enums;

public enum PolicyTerm
{
    [EnumMember]
    Previous,
    [EnumMember]
    Current,
    [EnumMember]
    Renewal,
    [EnumMember]
    Future,
    [EnumMember]
    Twin
}
