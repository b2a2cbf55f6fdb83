/*
 * Theme choices serialized by member name, with JALTARIX as the zero default.
 */
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.Enums;

public enum ThemeOptions
{
    [EnumMember]
    JALTARIX,
    [EnumMember]
    BelmeTo,
    [EnumMember]
    FUI,
    [EnumMember]
    Cymevo,
    [EnumMember]
    Encompass,
    [EnumMember]
    Custom360
}
