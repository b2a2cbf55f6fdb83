/*
 * Parses strings to ints without throwing: ParseInt("x", 5) gives 5, and overflowing text such as
 * "99999999999" also falls back to the default.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Extentions.Common
{
    public static class IntegerExtensions
    {
        public static int ParseInt(this string value, int defaultIntValue = 0)
        {
            return int.TryParse(value, out int parsedValue) ? parsedValue : defaultIntValue;
        }

        public static int? ParseNullableInt(this string value)
        {
            // Only null or "" give null; "abc" or " " give 0 through ParseInt's default, and "42"
            // gives 42.
            return string.IsNullOrEmpty(value) ? (int?)null : value.ParseInt();
        }
    }
}
