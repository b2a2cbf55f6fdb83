/*
 * Rule group levels; Uninitialized is zero, so an unset value reads Uninitialized, and the others
 * follow in order.
 */
namespace SyleVel.Standard.Models.Enums;

public enum NexusRuleGroupLevel
{
    Uninitialized,
    CancelPhysicalDamage,
    CTRPhyDamg,
    Discount,
    FinalUWCeded,
    FinalUWVoluntary,
    FORProgram,
    GeneralBusiness,
    NamedNonOwner,
    PostRating,
    RenewalRules,
    Surcharge,
    BackdatedEndorsement
}
