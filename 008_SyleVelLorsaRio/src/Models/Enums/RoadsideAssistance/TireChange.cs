/*
 * Tire change service codes serialized by member name, with readable labels in Description; TC is
 * the zero default.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.Enums.RoadsideAssistance;

public enum TireChange
{
    [Description("Tire Change")]
    [EnumMember]
    TC,

    [Description("Heavy Duty Tire Change")]
    [EnumMember]
    HTC,

    [Description("Super Duty Tire Change")]
    [EnumMember]
    STC
}
