/*
 * Defines a string-backed enumeration of additional-interest kinds and a lookup from each value to
 * a display label. The class wraps a string and converts to and from string implicitly. The static
 * holder creates its values through that conversion and then builds a label dictionary keyed on
 * those same instances, so the dictionary depends on the fields being initialized first.
 * GetDisplay is the only read path and returns null for unmapped values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SyleVel.Standard.Models.Enums
{
    /// <summary>
    /// String constants to use in comparisons against actual values.
    /// Basically an enum but strings
    /// </summary>
    public class AdditionalInterestTypesEnum : EnumString, IEquatable<AdditionalInterestTypesEnum>, IComparable<AdditionalInterestTypesEnum>
    {
        public AdditionalInterestTypesEnum(string value) : base(value) { }

        /// <summary>
        /// Each conversion builds a new instance, so two values made from the same text are
        /// separate objects and are equal only through the equality the base type provides.
        /// </summary>
        public static implicit operator AdditionalInterestTypesEnum(string value)
        {
            return new AdditionalInterestTypesEnum(value);
        }

        /// <summary>
        /// If the AdditionalInterestTypesEnum is null, will return null instead of throwing a NullReferenceException.
        /// </summary>
        /// <param name="value"> AdditionalInterestTypesEnum to cast to a string </param>
        public static implicit operator string(AdditionalInterestTypesEnum value)
        {
            if (value == null)
            {
                return null;
            }

            return value.ToString();
        }

        /// <summary>
        /// Typed equality and ordering forward to the base implementations, so this type adds no
        /// comparison rules of its own.
        /// </summary>
        public bool Equals(AdditionalInterestTypesEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(AdditionalInterestTypesEnum other)
        {
            return base.CompareTo(other);
        }
    }

    public static class AdditionalInterestTypes
    {
        /// <summary>
        /// Uninitialized wraps the empty string, while every other field stores its own name
        /// through nameof, so renaming one of those fields also changes its stored value.
        /// </summary>
        [DefaultEnumStringValue]
        public static readonly AdditionalInterestTypesEnum Uninitialized = string.Empty;
        public static readonly AdditionalInterestTypesEnum AdditionalInsured = nameof(AdditionalInsured);
        public static readonly AdditionalInterestTypesEnum AdditionalInterest = nameof(AdditionalInterest);
        public static readonly AdditionalInterestTypesEnum CertificateHolder = nameof(CertificateHolder);
        public static readonly AdditionalInterestTypesEnum TitleHolder = nameof(TitleHolder);
        public static readonly AdditionalInterestTypesEnum TitleHolderNamed = nameof(TitleHolderNamed);
        public static readonly AdditionalInterestTypesEnum ThirdPartyDesignee = nameof(ThirdPartyDesignee);
        public static readonly AdditionalInterestTypesEnum WaiversOfSubrogation = nameof(WaiversOfSubrogation);
        public static readonly AdditionalInterestTypesEnum PrimaryBeneficiary = nameof(PrimaryBeneficiary);
        public static readonly AdditionalInterestTypesEnum AdditionalPrimaryBeneficiary = nameof(AdditionalPrimaryBeneficiary);
        public static readonly AdditionalInterestTypesEnum SecondaryBeneficiary = nameof(SecondaryBeneficiary);
        public static readonly AdditionalInterestTypesEnum ContLiabAddIns = nameof(ContLiabAddIns);

        /// <summary>
        /// Static initializers run in textual order, so this dictionary sees every field above
        /// already set; placed above them, it would add null keys and the type would fail to
        /// initialize.
        /// </summary>
        private static readonly Dictionary<AdditionalInterestTypesEnum, string> r_descriptions =
            new Dictionary<AdditionalInterestTypesEnum, string>()
            {
                { AdditionalInsured, "Additional Insured" },
                { AdditionalInterest, "Additional Interest" },
                { CertificateHolder, "Certificate Holder" },
                { TitleHolder, "Title Holder" },
                { TitleHolderNamed, "TitleHolder Named" },
                { ThirdPartyDesignee, "Third Party Designee" },
                { WaiversOfSubrogation ,"Waivers Of Subrogation" },
                { PrimaryBeneficiary, "Primary Beneficiary" },
                { AdditionalPrimaryBeneficiary, "Additional Primary Beneficiary" },
                { SecondaryBeneficiary, "Secondary Beneficiary" },
                { ContLiabAddIns,"ContLiabAddIns" },
                { Uninitialized, "" }
            };

        public static string GetDisplay(AdditionalInterestTypesEnum value)
        {
            string description;
            // On a miss TryGetValue leaves description null, so a value built from unlisted text
            // returns null; a null argument makes TryGetValue throw ArgumentNullException.
            r_descriptions.TryGetValue(value, out description);
            return description;
        }
    }
}
