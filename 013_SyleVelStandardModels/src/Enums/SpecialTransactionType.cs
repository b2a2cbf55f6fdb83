/*
 * Special transaction kinds valued from zero; None is zero, so unset values read None, and
 * TotalLoss is sixteen.
 */
namespace SyleVel.Standard.Models.Enums;

public enum SpecialTransactionType
{
    None,
    OOS,
    Renewal,
    ChangePayPlanPayMethod,
    RenewalPayPlanChanges,
    Uprate,
    RateCapSnapshot,
    PreRenewal,
    Reinstatement,
    ApplyEndmntToRenewal,
    ManualCancel,
    ECOA,
    ReRater,
    BackdatedEndmt,
    AutomatedBillingUpdate,
    IVRStorage,
    TotalLoss
}
