/*
 * Defines a string-backed enumeration of hitch types, each value holding its field name as text,
 * and a dictionary that maps each value to a readable label, for example BumperBall to "Ball at
 * Bumper". GetDisplay reads that dictionary and returns null for text it does not hold.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums
{
    [Serializable]
    public class HitchTypeEnum : EnumString, IEquatable<HitchTypeEnum>, IComparable<HitchTypeEnum>
    {
        public HitchTypeEnum(string value) : base(value) { }

        /// <summary>
        /// A plain string converts here, so any text becomes a HitchTypeEnum without a check that
        /// it is one of the six listed values.
        /// </summary>
        public static implicit operator HitchTypeEnum(string value)
        {
            return new HitchTypeEnum(value);
        }

        /// <summary>
        /// If the HitchTypeEnum is null, will return null instead of throwing a NullReferenceException.
        /// </summary>
        /// <param name="value"> HitchTypeEnum to cast to a string </param>
        public static implicit operator string(HitchTypeEnum value)
        {
            if (value == null)
            {
                return null;
            }

            return value.ToString();
        }

        public bool Equals(HitchTypeEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(HitchTypeEnum other)
        {
            return base.CompareTo(other);
        }
    }

    public static class HitchType
    {
        /// <summary>
        /// None is marked with DefaultEnumStringValue, stores the text "None" and has its own
        /// label.
        /// </summary>
        [DefaultEnumStringValue]
        public static readonly HitchTypeEnum None = nameof(None);
        public static readonly HitchTypeEnum BumperBall = nameof(BumperBall);
        public static readonly HitchTypeEnum FifthWheel = nameof(FifthWheel);
        public static readonly HitchTypeEnum BedBall = nameof(BedBall);
        public static readonly HitchTypeEnum Gooseneck = nameof(Gooseneck);
        public static readonly HitchTypeEnum TowBoom = nameof(TowBoom);

        /// <summary>
        /// Entry order does not affect lookups, but keys must differ under the base equality, or
        /// Add throws during type initialization.
        /// </summary>
        private static readonly Dictionary<HitchTypeEnum, string> r_descriptions =
            new Dictionary<HitchTypeEnum, string>()
            {
                { BumperBall, "Ball at Bumper" },
                { FifthWheel, "Fifth Wheel" },
                { BedBall, "Ball in Bed" },
                { Gooseneck, "Gooseneck" },
                { TowBoom, "Tow Boom" },
                { None, "None" }
            };

        public static string GetDisplay(HitchTypeEnum value)
        {
            string description;
            // Misses leave description null, so text such as "bumperball" returns null unless the
            // base equality ignores case.
            r_descriptions.TryGetValue(value, out description);
            return description;
        }
    }
}
