/*
 * Sales channels serialized by name; None comes last, so the zero default is Direct, not None.
 */
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.Enums;

public enum Channel
{
    [EnumMember] Direct,
    [EnumMember] Agency,
    [EnumMember] Internet,
    [EnumMember] None
}
