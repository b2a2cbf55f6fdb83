/*
 * Address kinds for data contracts; Street carries the display text "Garaging" in its Description,
 * so its shown label differs from the member name.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.Enums;

public enum AddressType
{
    [Description("Mailing")]
    [EnumMember]Mailing,
    [Description("Garaging")]
    [EnumMember]Street,
}
