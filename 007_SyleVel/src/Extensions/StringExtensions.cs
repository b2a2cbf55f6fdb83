using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SyleVel.Extensions
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static class StringExtensions
    {
        /// <summary>
        /// Returns a <see langword="String"/> containing a specified number of 
        /// characters from the left side of a string. 
        /// </summary>
        /// <param name="source">String to retrieve substring from.</param>
        /// <param name="length">Number of characters to retrieve.</param>
        public static string Left(this string source, int length)
        {
            // Null returns empty before the length check, so a negative length with null input
            // does not throw.
            if (source == null)
                return string.Empty;
            if (length < 0)
                throw new ArgumentException("Argument 'Length' must be greater or equal to zero.", "length");

            return (length == 0 || source == null) ? string.Empty
                : (length < source.Length ? source.Substring(0, length) : source);
        }

        /// <summary>
        /// Returns a <see langword="String"/> containing a specified number of 
        /// characters from the right side of a string.
        /// </summary>
        /// <param name="source">String to retrieve substring from.</param>
        /// <param name="length">Number of characters to retrieve.</param>
        public static string Right(this string source, int length)
        {
            if (length < 0)
                throw new ArgumentException("Argument 'Length' must be greater or equal to zero.", "length");

            // Unlike Left, a negative length throws even for null input. The checked subtraction
            // cannot overflow, because length is less than source.Length here.
            return (length == 0 || source == null) ? string.Empty
                : (length >= source.Length ? source
                    : source.Substring(checked(source.Length - length), length));
        }

        /// <summary>
        /// ASCII space and the ideographic (full-width) space.
        /// </summary>
        static char[] AchIntlSpace = { (char)0x20, (char)0x3000 };
        static string InvalidHexStringFormat = "The binary key cannot have an odd number of digits: {0}";
        /// <summary>
        /// Trim the space of each byte of the string
        /// While trimming another unicode char like (char)0x3000 on the basis of UTF-16
        /// </summary>
        /// <param name="source">String to remove space from.</param>
        public static string ExTrim(this string source)
        {
            string retValue = string.Empty;
            if (source != null && source.Length > 0)
            {
                // Trim is only called when the first or last character is one of the spaces;
                // otherwise the same instance is returned. Null gives empty, not null.
                if (AchIntlSpace.Contains(source[0]))
                {
                    retValue = source.Trim(AchIntlSpace);
                }
                else
                {
                    if (AchIntlSpace.Contains(source[source.Length - 1]))
                    {
                        retValue = source.Trim(AchIntlSpace);
                    }
                    else
                    {
                        retValue = source;
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Converts a hexadecimal string to a byte array
        /// </summary>
        /// <param name="source">The un-delimited hex-encoded string</param>
        /// <returns></returns>
        public static byte[] ToByteArray(this string source)
        {
            // Null or empty input gives null, not an empty array.
            if (source == null || source.Length == 0)
                return null;

            if (source.Length % 2 != 0)
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, InvalidHexStringFormat, source));

            byte[] bytes = new byte[source.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                string hex = source.Substring(i * 2, 2);
                // Each pair of characters is one byte, e.g. "0AFF" gives {0x0A, 0xFF}. A non-hex
                // pair throws FormatException.
                bytes[i] = byte.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return bytes;
        }

        /// <summary>
        /// Converts a string to title case according to C# standards
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string ToTitleCase(this string source)
        {
            if (source == null)
            {
                return null;
            }

            if (source.Length == 0)
            {
                return source;
            }

            StringBuilder sb = new StringBuilder(source);
            // The casing uses the current culture. Every character not after whitespace is
            // lowercased, so "hELLO wORLD" becomes "Hello World".
            sb[0] = char.ToUpper(sb[0]);

            for (var i = 1; i < sb.Length; i++)
            {
                if (Char.IsWhiteSpace(sb[i - 1]))
                {
                    sb[i] = Char.ToUpper(sb[i]);
                }
                else
                {
                    sb[i] = Char.ToLower(sb[i]);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Converts a string to a Double
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static double ToDouble(this string source)
        {
            return source.ToDouble(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Converts a string to a Double
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static double ToDouble(this string source, IFormatProvider provider)
        {
            double retVal;
            // The TryParse result is ignored, so text that cannot be parsed gives 0 and is
            // indistinguishable from "0".
            double.TryParse(source, NumberStyles.Any, provider, out retVal);
            return retVal;
        }

        /// <summary>
        /// Converts a string to a Decimal
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static decimal ToDecimal(this string source)
        {
            return source.ToDecimal(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Converts a string to a Decimal
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static decimal ToDecimal(this string source, IFormatProvider provider)
        {
            decimal retVal;
            decimal.TryParse(source, NumberStyles.Any, provider, out retVal);
            return retVal;
        }

        /// <summary>
        /// Converts a string to an Integer
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static int ToInteger(this string source)
        {
            return source.ToInteger(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Converts a string to an Integer
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static int ToInteger(this string source, IFormatProvider provider)
        {
            int retVal = 0;
            // NumberStyles.Any accepts separators such as "1,000", but a fractional part fails,
            // and the result is then 0.
            int.TryParse(source, NumberStyles.Any, provider, out retVal);
            return retVal;
        }

        /// <summary>
        /// Removes all except digits from the string
        /// </summary>
        /// <param name="source">String to retrieve digits from.</param>
        /// <returns></returns>
        public static string GetDigits(this string source)
        {
            // Null or whitespace input gives null. Text without digits gives an empty string.
            return !string.IsNullOrWhiteSpace(source) ? new string(source.ToCharArray().Where(x => Char.IsDigit(x)).ToArray()) : null;
        }

        /// <summary>
        /// Returns whether the string is considered a numeric value
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static bool IsNumeric(this string source)
        {
            double result;
            // Uses the current culture, so whether "1,5" is numeric depends on the thread culture.
            return double.TryParse(source, out result);
        }

        /// <summary>
        /// Handles the use of invalid strings, to avoid a <see cref="FormatException"/> when using <c>Parse</c>.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="input">The string having to be parsed.</param>
        /// <param name="parser">The function doing the parsing.</param>
        /// <param name="defaultOnFail"><c>True</c>: failed parsing will return <c>default(T)</c>, <c>false</c>: exceptions are just thrown through.</param>
        /// <returns>A T-typed value.</returns>
        /// <exception cref="ArgumentNullException">parser</exception>
        public static T ParseBy<T>(this string input, Func<string, T> parser, bool defaultOnFail) where T : struct
        {
            Guard.ArgumentNotNull(parser, "parser");

            // The bare catch swallows every exception type, not only FormatException, when
            // defaultOnFail is true.
            try { return parser(input); }
            catch
            {
                if (defaultOnFail)
                    return default(T);
                // A bare throw rethrows with the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Handles the use of invalid strings, to avoid a <see cref="FormatException"/> when using <c>Parse</c>.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="input">The string having to be parsed.</param>
        /// <param name="parser">A delegate with the same signature as the <c>TryParse</c> methods in the framework.</param>
        /// <returns>A T-typed nullable.</returns>
        /// <exception cref="ArgumentNullException">parser</exception>
        public static T? ParseBy<T>(this string input, TryParseDelegate<T> parser) where T : struct
        {
            Guard.ArgumentNotNull(parser, "parser");

            T value;
            // Null is returned both on failure and for no value; a successful parse of default(T)
            // still returns a value.
            if (parser(input, out value))
                return value;
            return null;
        }
    }
}
