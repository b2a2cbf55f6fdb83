/*
 * Rule message selection modes valued zero to four; All is the default.
 */
namespace SyleVel.Standard.Models.Enums;

public enum RuleMessageType
{
    All,
    SpecificList,
    Supress,
    Page,
    RuleGroup
}
