/*
 * Winching service codes serialized by member name, with readable labels held in Description; WIN
 * is 0.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.Enums.RoadsideAssistance;

public enum Winch
{
    [Description("Winching")]
    [EnumMember]
    WIN,

    [Description("Heavy Duty Winching")]
    [EnumMember]
    HDW,

    [Description("Super Duty Winching")]
    [EnumMember]
    SDW
}
