/*
 * Battery roadside service codes; EnumMember serializes each short member name as it stands, while
 * its Description holds the readable service label, so code and label are kept separately.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.Enums.RoadsideAssistance;

public enum Battery
{
    [Description("Jump Start")]
    [EnumMember] 
    JS,

    [Description("Super Duty Jump Start")]
    [EnumMember] 
    SDJ,

    [Description("Heavy Duty Jump Start")]
    [EnumMember]
    HJS,

    [Description("Medium Duty Jump Start")]
    [EnumMember]
    MDJ,

    [Description("Motorcycle Jump Start")]
    [EnumMember]
    MJS
}
