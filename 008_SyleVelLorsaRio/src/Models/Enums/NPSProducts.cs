using System.ComponentModel;
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.Enums;

/// <summary>
/// HOME is assigned CV, so HOME and CV are both 2. The value 3 is unassigned because HO is set to
/// 4.
/// </summary>
public enum NPSProducts
{
    /// <summary hide_values="true">
    /// Personal Auto
    /// </summary>
    [EnumMember][Description("Personal Auto")]PPA,

    /// <summary hide_values="true">
    /// Motorcycle
    /// </summary>
    [EnumMember][Description("Motorcycle")]MC,

    /// <summary hide_values="true">
    /// Commerical Auto
    /// </summary>
    [EnumMember][Description("Commerical Auto")]CV,

    /// <summary hide_values="true">
    /// Home Owner
    /// </summary>
    [EnumMember][Description("Home Owner")]HOME = CV,

    /// <summary hide_values="true">
    /// Home Owner
    /// </summary>
    [EnumMember][Description("Home Owner")]HO = 4,

    /// <summary hide_values="true">
    /// Dwelling fire
    /// </summary>
    [EnumMember][Description("Dwelling fire")]DF = 5,

    /// <summary hide_values="true">
    /// Package
    /// </summary>
    [EnumMember][Description("Package")]PKG = 6,

    /// <summary hide_values="true">
    /// Earthquake
    /// </summary>
    [EnumMember][Description("Earthquake")]EQ = 7,

    /// <summary hide_values="true">
    /// Life Insurance
    /// </summary>
    [EnumMember][Description("Life Insurance")]Life = 8,

    /// <summary hide_values="true">
    /// Roadside Assistance
    /// </summary>
    [EnumMember][Description("Roadside Assistance")]Road = 9,

    /// <summary hide_values="true">
    /// Auto Protection Plan
    /// </summary>
    [EnumMember][Description("Auto Protection Plan")]AProt = 10,

    /// <summary hide_values="true">
    /// Farm
    /// </summary>
    [EnumMember][Description("Farm")]FM = 11,

    /// <summary hide_values="true">
    /// Accident And Health
    /// </summary>
    [EnumMember][Description("Accident And Health")]AH = 12,

    /// <summary hide_values="true">
    /// Total Protection Plan
    /// </summary>
    [EnumMember][Description("Total Protection Plan")]TProt = 13,

    /// <summary hide_values="true">
    /// Travel Plan
    /// </summary>
    [EnumMember][Description("Travel Plan")]Trav = 14
}
