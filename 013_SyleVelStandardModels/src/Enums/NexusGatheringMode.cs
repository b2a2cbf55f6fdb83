/*
 * Rule gathering modes valued zero to four; AllRules is the default.
 */
namespace SyleVel.Standard.Models.Enums;

public enum NexusGatheringMode
{
    AllRules,
    PageLevel,
    CurrentlyActive,
    CustomList,
    RuleGroups
}
