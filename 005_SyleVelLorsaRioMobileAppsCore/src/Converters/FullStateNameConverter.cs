/*
 * Turns a US postal code into the state's full name for display in a binding, and passes anything
 * it cannot map through untouched; the conversion is one way only.
 */
using System.Globalization;

namespace SyleVel.LorsaRio.MobileApps.Core.Converters;

/// <summary>
/// The full name of a US state from its two-letter code, e.g. "TX" gives "Texas"; an unknown code
/// is shown as it is.
/// </summary>
public class FullStateNameConverter : IValueConverter
{
    /// <summary>
    /// Holds 51 entries, the fifty states plus DC. The case-insensitive comparer lets "tx" and "Tx"
    /// match as well, while codes outside the table, such as territories, pass through unchanged.
    /// </summary>
    private static readonly Dictionary<string, string> States = new(StringComparer.OrdinalIgnoreCase)
    {
        ["AL"] = "Alabama", ["AK"] = "Alaska", ["AZ"] = "Arizona", ["AR"] = "Arkansas", ["CA"] = "California",
        ["CO"] = "Colorado", ["CT"] = "Connecticut", ["DE"] = "Delaware", ["DC"] = "District of Columbia",
        ["FL"] = "Florida", ["GA"] = "Georgia", ["HI"] = "Hawaii", ["ID"] = "Idaho", ["IL"] = "Illinois",
        ["IN"] = "Indiana", ["IA"] = "Iowa", ["KS"] = "Kansas", ["KY"] = "Kentucky", ["LA"] = "Louisiana",
        ["ME"] = "Maine", ["MD"] = "Maryland", ["MA"] = "Massachusetts", ["MI"] = "Michigan", ["MN"] = "Minnesota",
        ["MS"] = "Mississippi", ["MO"] = "Missouri", ["MT"] = "Montana", ["NE"] = "Nebraska", ["NV"] = "Nevada",
        ["NH"] = "New Hampshire", ["NJ"] = "New Jersey", ["NM"] = "New Mexico", ["NY"] = "New York",
        ["NC"] = "North Carolina", ["ND"] = "North Dakota", ["OH"] = "Ohio", ["OK"] = "Oklahoma", ["OR"] = "Oregon",
        ["PA"] = "Pennsylvania", ["RI"] = "Rhode Island", ["SC"] = "South Carolina", ["SD"] = "South Dakota",
        ["TN"] = "Tennessee", ["TX"] = "Texas", ["UT"] = "Utah", ["VT"] = "Vermont", ["VA"] = "Virginia",
        ["WA"] = "Washington", ["WV"] = "West Virginia", ["WI"] = "Wisconsin", ["WY"] = "Wyoming",
    };

    /// <summary>
    /// The code is trimmed before the lookup, so " TX " also gives "Texas". A value that is not a
    /// string, null included, fails the pattern and is returned as it came, so null stays null
    /// rather than turning into empty text.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is string code && States.TryGetValue(code.Trim(), out var name) ? name : value;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
