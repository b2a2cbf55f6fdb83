/*
 * Application names, serialized by member name through EnumMember, with BelmeTo as the zero
 * default.
 */
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.Enums;

public enum AppName
{
    [EnumMember] BelmeTo,
    [EnumMember] Encompass,
    [EnumMember] JALTARIX,
    [EnumMember] Custom360,
    [EnumMember] RSS,
    [EnumMember] R2B
}
