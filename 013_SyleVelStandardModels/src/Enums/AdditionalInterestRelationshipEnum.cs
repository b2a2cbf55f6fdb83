using System;
using System.ComponentModel.DataAnnotations;

namespace SyleVel.Standard.Models.Enums
{
    public class AdditionalInterestRelationshipEnum : EnumString, IEquatable<AdditionalInterestRelationshipEnum>, IComparable<AdditionalInterestRelationshipEnum>
    {
        /// <summary>
        /// Wraps the given text as is. No check is made that it matches a known value, so any
        /// string becomes a relationship.
        /// </summary>
        public AdditionalInterestRelationshipEnum(string value) : base(value) { }

        /// <summary>
        /// Each conversion builds a new instance, so two instances match only through EnumString's
        /// equality, not by reference.
        /// </summary>
        public static implicit operator AdditionalInterestRelationshipEnum(string value)
        {
            return new AdditionalInterestRelationshipEnum(value);
        }

        /// <summary>
        /// If the AdditionalInterestRelationshipEnum is null, will return null instead of throwing a NullReferenceException.
        /// </summary>
        /// <param name="value"> AdditionalInterestRelationshipEnum to cast to a string </param>
        public static implicit operator string(AdditionalInterestRelationshipEnum value)
        {
            if (value == null)
            {
                return null;
            }

            return value.ToString();
        }

        /// <summary>
        /// Typed equality delegates to EnumString, so instances made from the same text compare by
        /// whatever rule the base applies.
        /// </summary>
        public bool Equals(AdditionalInterestRelationshipEnum other)
        {
            return base.Equals(other);
        }

        /// <summary>
        /// Ordering delegates to EnumString, so sorting follows the base comparison rather than
        /// declaration order.
        /// </summary>
        public int CompareTo(AdditionalInterestRelationshipEnum other)
        {
            return base.CompareTo(other);
        }
    }
}
