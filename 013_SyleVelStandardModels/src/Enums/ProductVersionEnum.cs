/*
 * Defines product version codes as shared instances of a string-backed type and maps each to a
 * display name. The code strings carry spaces, dots and hyphens, while the display table uses
 * nameof on each field, so the display is the field identifier rather than the code text. Static
 * initializers run in text order, which is why the table sits after all fields: every key is
 * already built when it is filled. GetDisplay reads the table, and the conversion operators let a
 * stored code string turn back into an instance for lookup.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums
{
    public static class ProductVersion
    {
        /// <summary>
        /// This is the only field with the DefaultEnumStringValue attribute.
        /// </summary>
        [DefaultEnumStringValue]
        public static readonly ProductVersionEnum Uninitialized = "";
        /// <summary>
        /// Codes hold the text shown in the literals, not the field names. "10 Tier" here is what
        /// the conversion and the string operator carry.
        /// </summary>
        public static readonly ProductVersionEnum TenTier = "10 Tier";
        public static readonly ProductVersionEnum TwoTier = "2 Tier";
        public static readonly ProductVersionEnum FourTier = "4 Tier";
        public static readonly ProductVersionEnum AgencynonRAD = "Agency non-RAD";
        public static readonly ProductVersionEnum CAnotier = "CA no tier";
        public static readonly ProductVersionEnum CARAD20 = "CA RAD 2.0";
        public static readonly ProductVersionEnum CommAuto = "Comm Auto";
        public static readonly ProductVersionEnum CommAutoNC = "Comm Auto NC";
        public static readonly ProductVersionEnum CVNP10 = "CVNP 1.0";
        public static readonly ProductVersionEnum Directnotier = "Direct no tier";
        public static readonly ProductVersionEnum MCAgencyNC = "MC Agency NC";
        public static readonly ProductVersionEnum MCAgency = "MC Agency";
        public static readonly ProductVersionEnum MCDirect = "MC Direct";
        public static readonly ProductVersionEnum MCREV10 = "MC REV 1.0";
        public static readonly ProductVersionEnum NCnonRAD = "NC non-RAD";
        public static readonly ProductVersionEnum NYDirectnotier = "NY Direct no tier";
        public static readonly ProductVersionEnum NYnonRADAgency = "NY non-RAD Agency";
        public static readonly ProductVersionEnum NYRAD25 = "NY RAD 2.5";
        public static readonly ProductVersionEnum NYRAD35 = "NY RAD 3.5";
        public static readonly ProductVersionEnum RAD20 = "RAD 2.0";
        public static readonly ProductVersionEnum RAD25 = "RAD 2.5";
        public static readonly ProductVersionEnum RAD30 = "RAD 3.0";
        public static readonly ProductVersionEnum RAD31 = "RAD 3.1";
        public static readonly ProductVersionEnum RAD35 = "RAD 3.5";
        public static readonly ProductVersionEnum RAD5 = "RAD5";
        public static readonly ProductVersionEnum NCLegacyRV = "NC Legacy RV";
        public static readonly ProductVersionEnum GAnonRAD = "GA non-RAD";
        public static readonly ProductVersionEnum NCAA = "NCAA";
        public static readonly ProductVersionEnum R5RVOnly = "R5RVOnly";
        public static readonly ProductVersionEnum CRAD20 = "C-RAD 2.0";
        public static readonly ProductVersionEnum RADLowCost = "RAD Low Cost";
        public static readonly ProductVersionEnum NCRAD5 = "NC RAD5";
        public static readonly ProductVersionEnum NCRAD6 = "NC RAD6";
        public static readonly ProductVersionEnum CAPEIC = "CA PEIC";
        public static readonly ProductVersionEnum Imperial = "Imperial";
        public static readonly ProductVersionEnum OneChoice = "OneChoice";
        public static readonly ProductVersionEnum OneChoiceDF = "OneChoiceDF";
        public static readonly ProductVersionEnum OneChoiceGen3 = "OneChoiceGen3";
        public static readonly ProductVersionEnum OneChoiceV2 = "OneChoiceV2";
        public static readonly ProductVersionEnum OneChoiceV3 = "OneChoiceV3";
        public static readonly ProductVersionEnum CASummit = "CASummit";
        public static readonly ProductVersionEnum CAPrime = "CAPrime";
        public static readonly ProductVersionEnum RAD5LowCost = "RAD5LowCost";
        public static readonly ProductVersionEnum NCMTH = "NCMTH";
        public static readonly ProductVersionEnum RAD6 = "RAD6";
        public static readonly ProductVersionEnum RAD6Value = "RAD6Value";
        public static readonly ProductVersionEnum RAD7 = "RAD7";
        /// <summary>
        /// A new version added after this line also needs a matching table entry below, or
        /// GetDisplay returns null for it.
        /// </summary>
        public static readonly ProductVersionEnum RAD7Value = "RAD7Value";

        /// <summary>
        /// Each value is nameof its key field, resolved at compile time, so renaming a field
        /// changes its display text. For example, CARAD20, with code "CA RAD 2.0", displays as
        /// "CARAD20".
        /// </summary>
        private static readonly Dictionary<ProductVersionEnum, string> r_display = new Dictionary<ProductVersionEnum, string>
        {
            { Uninitialized, string.Empty },
            { TenTier, nameof(TenTier) },
            { TwoTier, nameof(TwoTier) },
            { FourTier, nameof(FourTier) },
            { AgencynonRAD, nameof(AgencynonRAD) },
            { CAnotier, nameof(CAnotier) },
            { CARAD20, nameof(CARAD20) },
            { CommAuto, nameof(CommAuto) },
            { CommAutoNC, nameof(CommAutoNC) },
            { CVNP10, nameof(CVNP10) },
            { Directnotier, nameof(Directnotier) },
            { MCAgencyNC, nameof(MCAgencyNC) },
            { MCAgency, nameof(MCAgency) },
            { MCDirect, nameof(MCDirect) },
            { MCREV10, nameof(MCREV10) },
            { NCnonRAD, nameof(NCnonRAD) },
            { NYDirectnotier, nameof(NYDirectnotier) },
            { NYnonRADAgency, nameof(NYnonRADAgency) },
            { NYRAD25, nameof(NYRAD25) },
            { NYRAD35, nameof(NYRAD35) },
            { RAD20, nameof(RAD20) },
            { RAD25, nameof(RAD25) },
            { RAD30, nameof(RAD30) },
            { RAD31, nameof(RAD31) },
            { RAD35, nameof(RAD35) },
            { RAD5, nameof(RAD5) },
            { NCLegacyRV, nameof(NCLegacyRV) },
            { GAnonRAD, nameof(GAnonRAD) },
            { NCAA, nameof(NCAA) },
            { R5RVOnly, nameof(R5RVOnly) },
            { CRAD20, nameof(CRAD20) },
            { RADLowCost, nameof(RADLowCost) },
            { NCRAD5, nameof(NCRAD5) },
            { NCRAD6, nameof(NCRAD6) },
            { CAPEIC, nameof(CAPEIC) },
            { Imperial, nameof(Imperial) },
            { OneChoice, nameof(OneChoice) },
            { OneChoiceDF, nameof(OneChoiceDF) },
            { OneChoiceGen3, nameof(OneChoiceGen3) },
            { OneChoiceV2, nameof(OneChoiceV2) },
            { OneChoiceV3, nameof(OneChoiceV3) },
            { CASummit, nameof(CASummit) },
            { CAPrime, nameof(CAPrime) },
            { RAD5LowCost, nameof(RAD5LowCost) },
            { NCMTH, nameof(NCMTH) },
            { RAD6, nameof(RAD6) },
            { RAD6Value, nameof(RAD6Value) },
            { RAD7, nameof(RAD7) },
            { RAD7Value, nameof(RAD7Value) }
        };

        /// <summary>
        /// Returns the field name for a listed version, empty for Uninitialized, and null for any
        /// code without an entry. Throws on a null argument.
        /// </summary>
        public static string GetDisplay(ProductVersionEnum value)
        {
            // On a match, result holds the table's string; otherwise TryGetValue sets it to null.
            // The discard drops the bool because null already marks the miss.
            _ = r_display.TryGetValue(value, out string result);
            return result;
        }
    }

    public class ProductVersionEnum : EnumString, System.IEquatable<ProductVersionEnum>, System.IComparable<ProductVersionEnum>
    {
        /// <summary>
        /// Passes the text to the base unchanged; nothing here checks it against the listed codes.
        /// </summary>
        public ProductVersionEnum(string value) : base(value)
        {
        }

        public static implicit operator ProductVersionEnum(string value)
        {
            // Lets a literal or a stored string stand where a ProductVersionEnum is expected,
            // which every field above relies on. Each call makes a new instance.
            return new ProductVersionEnum(value);
        }

        public static implicit operator string(ProductVersionEnum value)
        {
            // The null-conditional returns null for a null instance; otherwise the result is
            // whatever the base ToString gives.
            return value?.ToString();
        }

        public bool Equals(ProductVersionEnum other)
        {
            // Gives IEquatable<ProductVersionEnum> a typed entry that returns the base Equals
            // result unchanged.
            return base.Equals(other);
        }

        public int CompareTo(ProductVersionEnum other)
        {
            // Gives IComparable<ProductVersionEnum> a typed entry, and the ordering is whatever
            // the base CompareTo defines.
            return base.CompareTo(other);
        }
    }
}
