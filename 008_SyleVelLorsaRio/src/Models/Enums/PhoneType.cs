/*
 * Phone kinds whose zero default is a placeholder member named by underscores; the other members
 * carry readable labels in their Description.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.Enums;

public enum PhoneType
{
    [Description("")][EnumMember]____ = 0,
    [Description("Home")][EnumMember]Home,
    [Description("Cell")][EnumMember]Cell,
    [Description("Work")][EnumMember]Work,
}
