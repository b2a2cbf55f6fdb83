/*
 * Classifies a credit report by the first letter of its ActionCode, ignoring case.
 */
namespace SyleVel.Standard.Models.VendorData.Extensions;

using System;

public static class CreditReportExtensions
{
    /// <summary>
    /// Returns false for a null report or a null ActionCode.
    /// </summary>
    public static bool IsNoHit(this CreditReport report) =>
        report?.ActionCode?.StartsWith("N", StringComparison.OrdinalIgnoreCase) == true;

    /// <summary>
    /// Returns true whenever IsNoHit does. For example, "N1" passes both checks, while "T1" passes
    /// only this one.
    /// </summary>
    public static bool IsRestrictedActionCode(this CreditReport report)
    {
        var actionCode = report?.ActionCode;

        if (actionCode == null)
        {
            return false;
        }

        return actionCode.StartsWith("t", StringComparison.OrdinalIgnoreCase)
         || actionCode.StartsWith("n", StringComparison.OrdinalIgnoreCase)
         || actionCode.StartsWith("y", StringComparison.OrdinalIgnoreCase);
    }
}
