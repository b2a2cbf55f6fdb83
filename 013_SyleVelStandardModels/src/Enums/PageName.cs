/*
 * Page identifiers; AllPages is zero, and the pages count up to Bind at twenty.
 */
namespace SyleVel.Standard.Models.Enums;

public enum PageName
{
    AllPages,
    NamedInsured,
    Driver,
    DriverHistory,
    Vehicle,
    Coverages,
    Rate,
    Reports,
    WrapUp,
    EndmtSummary,
    Underwriting,
    UpdateBilling,
    CoveragesRate,
    CompleteApp,
    QuoteReconcile,
    PreFill,
    SupplementalUnderwriting,
    PolicyLife,
    Questionnaire,
    RegisteredOwner,
    Bind,
    /// <summary>
    /// QuoteSearch and QuoteStart are fixed at 98 and 99; the values 21 through 97 name nothing.
    /// </summary>
    QuoteSearch = 98,
    QuoteStart = 99
}
