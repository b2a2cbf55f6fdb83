/*
 * Fuel delivery service codes serialized by member name, with the readable label kept in each
 * Description; the numbers run from HUF at 0.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.Enums.RoadsideAssistance;

public enum Fuel
{
    [Description("Heavy Duty Unleaded Fuel Delivery")]
    [EnumMember] 
    HUF,

    [Description("Super Duty Unleaded Fuel Delivery")]
    [EnumMember] 
    SUF,

    [Description("Light Duty Unleaded Fuel Delivery")]
    [EnumMember] 
    LUF,

    [Description("Medium Duty Diesel Fuel Delivery")]
    [EnumMember] 
    MDF
}
