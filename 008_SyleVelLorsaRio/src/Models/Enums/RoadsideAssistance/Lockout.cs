/*
 * Lockout service codes serialized by member name, each paired with a readable Description label;
 * LO is the zero default.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.Enums.RoadsideAssistance;

public enum Lockout
{
    [Description("Lockout")]
    [EnumMember] 
    LO,

    [Description("Heavy Duty Lockout")]
    [EnumMember] 
    HDL,

    [Description("Super Duty Lockout")]
    [EnumMember] 
    SDL,

    [Description("Medium Duty Lockout")]
    [EnumMember] 
    MDL
}
