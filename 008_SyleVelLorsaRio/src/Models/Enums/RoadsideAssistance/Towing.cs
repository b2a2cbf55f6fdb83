/*
 * Towing service codes; EnumMember serializes each short member name, while its Description holds
 * the readable label. Numbers follow declaration order from FB at 0, so inserting a member
 * renumbers every later one.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.Enums.RoadsideAssistance;

public enum Towing
{
    [Description("Flat Bed Towing")] 
    [EnumMember]
    FB,

    [Description("All Terrain Towing")] 
    [EnumMember]
    ATT,

    [Description("Ball Hitch Towing")] 
    [EnumMember]
    BHT,

    [Description("Exotic Towing")] 
    [EnumMember]
    EXT,

    [Description("Fifth Wheel Towing")] 
    [EnumMember]
    FWT,

    [Description("Gooseneck Towing")] 
    [EnumMember]
    GNT,

    /// <summary>
    /// HDT, HTR and HTT are three distinct heavy duty codes, numbered 6, 7 and 8.
    /// </summary>
    [Description("Heavy Duty Towing")]
    [EnumMember]
    HDT,

    [Description("Heavy Duty Tow (Trailer)")]
    [EnumMember]
    HTR,

    [Description("Heavy Duty Tow (Tire)")]
    [EnumMember]
    HTT,

    [Description("Light Duty Towing")]
    [EnumMember]
    LDT,

    [Description("Medium Duty Towing")]
    [EnumMember]
    MDT,

    [Description("Super Duty Towing")]
    [EnumMember]
    SDT,
}
