/*
 * Defines the named quick-quote status values, each built from a string, and maps them to display
 * labels that GetDisplay looks up.
 */
using SyleVel.Core.Enums;

namespace SyleVel.Standard.Models.Enums;

public static class QuickQuoteStatus
{
    /// <summary>
    /// The empty string is marked as this type's default value.
    /// </summary>
    [DefaultEnumStringValue]
    public static readonly QuickQuoteStatusEnum Uninitialized = string.Empty;

    public static readonly QuickQuoteStatusEnum FullQuote = "FullQuote";
    public static readonly QuickQuoteStatusEnum QuickCeded = "QuickCeded";
    public static readonly QuickQuoteStatusEnum QuickGarageDealer = "QuickGarageDealer";
    public static readonly QuickQuoteStatusEnum QuickRentalLeasing = "QuickRentalLeasing";
    public static readonly QuickQuoteStatusEnum InlandMarine = "InlandMarine";

    /// <summary>
    /// Static initializers run in textual order, so the fields above are already set when they are
    /// used as keys here.
    /// </summary>
    private static readonly Dictionary<QuickQuoteStatusEnum, string?> r_descriptions = new()
        {
            { FullQuote, "FullQuote" },
            { QuickCeded, "Quick Quote - Ceded Liability Only" },
            { QuickGarageDealer, "Quick Quote - Garage Dealer" },
            { QuickRentalLeasing, "Quick Quote - Rental/Leasing" },
            { InlandMarine, "Inland Marine" },
            { Uninitialized, "Uninitialized" },
        };

    public static string? GetDisplay(QuickQuoteStatusEnum value)
    {
        // On a miss, description stays null, so unlisted values return null; a null argument makes
        // TryGetValue throw.
        r_descriptions.TryGetValue(value, out string? description);
        return description;
    }
}
