/*
 * Defines product codes as shared instances of a string-backed type and maps each to a display
 * name. Codes are short abbreviations, while the display text is a readable word. The
 * Uninitialized code maps to an empty display string rather than to its own text.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums
{
    public static class Product
    {
        [DefaultEnumStringValue]
        public static readonly ProductEnum Uninitialized = "XX";
        public static readonly ProductEnum Auto = "PPA";
        public static readonly ProductEnum Commercial = "CV";
        public static readonly ProductEnum Motorcycle = "MC";

        private static readonly Dictionary<ProductEnum, string> r_display = new Dictionary<ProductEnum, string>
        {
            { Uninitialized, string.Empty },
            { Auto, "Auto" },
            { Commercial, "Commercial" },
            { Motorcycle, "Motorcycle" }
        };

        public static string GetDisplay(ProductEnum value)
        {
            _ = r_display.TryGetValue(value, out string result);
            // For example, Product.Auto, with code "PPA", gives "Auto", while Uninitialized gives
            // an empty string. A code with no entry gives null.
            return result;
        }
    }

    public class ProductEnum : EnumString, System.IEquatable<ProductEnum>, System.IComparable<ProductEnum>
    {
        public ProductEnum(string value) : base(value)
        {
        }

        public static implicit operator ProductEnum(string value)
        {
            // Conversion does not check that the text is one of the listed codes.
            return new ProductEnum(value);
        }

        public static implicit operator string(ProductEnum value)
        {
            return value?.ToString();
        }

        public bool Equals(ProductEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(ProductEnum other)
        {
            return base.CompareTo(other);
        }
    }
}
