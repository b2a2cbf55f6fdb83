/*
 * Top-level roadside service kinds; Battery, Fuel, Lockout, TireChange, Towing and Winch each have
 * a same-named enum of detailed codes.
 */
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.Enums.RoadsideAssistance;

public enum RoadsideService
{
    [EnumMember]
    Battery, 

    [EnumMember]
    Fuel, 

    [EnumMember]
    Lockout, 

    [EnumMember]
    TireChange, 

    [EnumMember]
    Towing, 

    [EnumMember]
    Winch
}
