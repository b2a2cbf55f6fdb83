/*
 * Incident categories valued one to five, then eight and nine; the zero default matches no member.
 */
namespace SyleVel.Standard.Models.Container.Common.Enums;

public enum HierarchyLevelEnum
{
    MajorViolation = 1,
    AtFaultAccident = 2,
    DWIRelatedIncident = 3,
    Speeding = 4,
    OtherMinorViolation = 5,
    NonChargableIncident = 8,
    NoRateImpact = 9
}
