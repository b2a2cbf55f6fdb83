/*
 * Composite key that identifies a provider by type and by up to six text values. KeyRank scores
 * how specific a key is, and Key and ToString build a joined string. GetNextLevelKey walks toward
 * more general keys. ContainsKey treats blank fields of its argument as wildcards, while Equals
 * requires every field to match. Text comparisons ignore case and pass values through ExTrim, and
 * ProviderType must be set on both sides wherever its Name is read.
 */
namespace SyleVel.Models.Providers
{
    using System;
    using System.Text.RegularExpressions;

    using SyleVel.Extensions;

    public class ProviderLookupKey : IEquatable<ProviderLookupKey>
    {
        /// <summary>
        /// Matches any character outside the listed Unicode letter, digit, letter-number, mark,
        /// format and connector-punctuation classes; OnlyCleanValue deletes each match.
        /// </summary>
        private static readonly string
            s_invalidCharsRegex = @"[^\p{Ll}\p{Lu}\p{Lt}\p{Lo}\p{Nd}\p{Nl}\p{Mn}" + @"\p{Mc}\p{Cf}\p{Pc}\p{Lm}]";

        public Type ProviderType { get; set; }

        public string ProductVersion { get; set; }

        public string Product { get; set; }

        public string State { get; set; }

        public string FirmId { get; set; }

        public string PlanCode { get; set; }

        public string SubProduct { get; set; }

        /// <summary>
        /// Each filled field sets one bit, with PlanCode highest: ProviderType, Product and State
        /// give 1|2|8 = 11, so any key with PlanCode outranks every key without it.
        /// </summary>
        public int KeyRank
        {
            get
            {
                int keyRank = 0;

                if (ProviderType != null)
                {
                    keyRank = keyRank | 1;
                }

                if (!string.IsNullOrWhiteSpace(Product))
                {
                    keyRank = keyRank | 2;
                }

                if (!string.IsNullOrWhiteSpace(SubProduct))
                {
                    keyRank = keyRank | 4;
                }

                if (!string.IsNullOrWhiteSpace(State))
                {
                    keyRank = keyRank | 8;
                }

                if (!string.IsNullOrWhiteSpace(ProductVersion))
                {
                    keyRank = keyRank | 16;
                }

                if (!string.IsNullOrWhiteSpace(FirmId))
                {
                    keyRank = keyRank | 32;
                }

                if (!string.IsNullOrWhiteSpace(PlanCode))
                {
                    keyRank = keyRank | 64;
                }

                return keyRank;
            }
        }

        /// <summary>
        /// Joins the values with "_" in a fixed order and reads ProviderType.Name, so ProviderType
        /// must not be null; only ProductVersion is cleaned by OnlyCleanValue.
        /// </summary>
        public string Key => string.Join(
            "_",
            ProviderType.Name,
            OnlyCleanValue(ProductVersion),
            Product.ExTrim(),
            SubProduct.ExTrim(),
            State.ExTrim(),
            FirmId.ExTrim(),
            PlanCode.ExTrim());

        public ProviderLookupKey GetNextLevelKey()
        {
            var key = new ProviderLookupKey();
            // Walks the chain State, Product, SubProduct, ProductVersion, FirmId, PlanCode. At the
            // first blank field it returns a key that keeps the fields before it except the last
            // of them, drops everything after, and always keeps ProviderType. With ProviderType,
            // State and Product set, successive calls give {ProviderType, State}, then
            // {ProviderType}, then null.
            if (string.IsNullOrWhiteSpace(State))
            {
                return null;
            }

            if (string.IsNullOrWhiteSpace(Product))
            {
                key.ProviderType = ProviderType;
                return key;
            }

            if (string.IsNullOrWhiteSpace(SubProduct))
            {
                key.ProviderType = ProviderType;
                key.State = State;
                return key;
            }

            if (string.IsNullOrWhiteSpace(ProductVersion))
            {
                key.ProviderType = ProviderType;
                key.State = State;
                key.Product = Product;
                return key;
            }

            if (string.IsNullOrWhiteSpace(FirmId))
            {
                key.ProviderType = ProviderType;
                key.State = State;
                key.Product = Product;
                key.SubProduct = SubProduct;
                return key;
            }

            if (string.IsNullOrWhiteSpace(PlanCode))
            {
                key.ProviderType = ProviderType;
                key.State = State;
                key.ProductVersion = ProductVersion;
                key.Product = Product;
                key.SubProduct = SubProduct;
                return key;
            }

            // When all six fields are filled, only PlanCode is dropped.
            key.SubProduct = SubProduct;
            key.ProviderType = ProviderType;
            key.State = State;
            key.ProductVersion = ProductVersion;
            key.Product = Product;
            key.FirmId = FirmId;
            return key;
        }

        /// <summary>
        /// Returns Key's string, which the equality comparer hashes.
        /// </summary>
        public override string ToString()
        {
            return Key;
        }

        /// <summary>
        /// Blank fields of lookupKey match anything, and a filled one must equal this key's value
        /// ignoring case. So a lookup holding only ProviderType and State "tx" matches every key of
        /// that type whose State is "TX".
        /// </summary>
        public bool ContainsKey(ProviderLookupKey lookupKey)
        {
            return true && (string.IsNullOrWhiteSpace(lookupKey.ProviderType.Name) || string.Equals(ProviderType.Name, lookupKey.ProviderType.Name, StringComparison.OrdinalIgnoreCase))
                            && (string.IsNullOrWhiteSpace(lookupKey.State.ExTrim()) || string.Equals(State.ExTrim(), lookupKey.State.ExTrim(), StringComparison.OrdinalIgnoreCase))
                            && (string.IsNullOrWhiteSpace(lookupKey.FirmId.ExTrim()) || string.Equals(FirmId.ExTrim(), lookupKey.FirmId.ExTrim(), StringComparison.OrdinalIgnoreCase))
                            && (string.IsNullOrWhiteSpace(lookupKey.PlanCode.ExTrim()) || string.Equals(PlanCode.ExTrim(), lookupKey.PlanCode.ExTrim(), StringComparison.OrdinalIgnoreCase))
                            && (string.IsNullOrWhiteSpace(lookupKey.Product.ExTrim()) || string.Equals(Product.ExTrim(), lookupKey.Product.ExTrim(), StringComparison.OrdinalIgnoreCase))
                            && (string.IsNullOrWhiteSpace(lookupKey.SubProduct.ExTrim()) || string.Equals(SubProduct.ExTrim(), lookupKey.SubProduct.ExTrim(), StringComparison.OrdinalIgnoreCase))
                            && (string.IsNullOrWhiteSpace(lookupKey.ProductVersion.ExTrim()) || string.Equals(ProductVersion.ExTrim(), lookupKey.ProductVersion.ExTrim(), StringComparison.OrdinalIgnoreCase));
        }

        public bool Equals(ProviderLookupKey lookupKey)
        {
            if (lookupKey == null)
            {
                return false;
            }

            // Every field must match ignoring case, with no wildcard for blanks; ProviderType is
            // compared by Name only.
            return string.Equals(ProviderType.Name, lookupKey.ProviderType.Name, StringComparison.OrdinalIgnoreCase)
                   && string.Equals(State.ExTrim(), lookupKey.State.ExTrim(), StringComparison.OrdinalIgnoreCase)
                   && string.Equals(FirmId.ExTrim(), lookupKey.FirmId.ExTrim(), StringComparison.OrdinalIgnoreCase)
                   && string.Equals(PlanCode.ExTrim(), lookupKey.PlanCode.ExTrim(), StringComparison.OrdinalIgnoreCase)
                   && string.Equals(Product.ExTrim(), lookupKey.Product.ExTrim(), StringComparison.OrdinalIgnoreCase)
                   && string.Equals(SubProduct.ExTrim(), lookupKey.SubProduct.ExTrim(), StringComparison.OrdinalIgnoreCase)
                   && string.Equals(ProductVersion.ExTrim(), lookupKey.ProductVersion.ExTrim(), StringComparison.OrdinalIgnoreCase);
        }

        private static string OnlyCleanValue(string value)
        {
            // Null or whitespace becomes empty; "2.0-b" becomes "20b", since '.' and '-' are not
            // in the kept classes.
            if (string.IsNullOrWhiteSpace(value))
            {
                return string.Empty;
            }

            return Regex.Replace(value, s_invalidCharsRegex, string.Empty);
        }
    }
}
