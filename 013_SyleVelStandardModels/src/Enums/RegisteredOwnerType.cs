using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleVel.Standard.Models.Enums
{
    [Serializable]
    public class RegisteredOwnerTypeEnum : EnumString, IEquatable<RegisteredOwnerTypeEnum>, IComparable<RegisteredOwnerTypeEnum>
    {
        /// <summary>
        /// Any text is accepted; values outside RegisteredOwnerType display as null.
        /// </summary>
        public RegisteredOwnerTypeEnum(string value) : base(value) { }

        public static implicit operator RegisteredOwnerTypeEnum(string value)
        {
            return new RegisteredOwnerTypeEnum(value);
        }

        /// <summary>
        /// If the RegisteredOwnerTypeEnum is null, will return null instead of throwing a NullReferenceException.
        /// </summary>
        /// <param name="value"> RegisteredOwnerTypeEnum to cast to a string </param>
        public static implicit operator string(RegisteredOwnerTypeEnum value)
        {
            if (value == null)
            {
                return null;
            }

            return value.ToString();
        }

        public bool Equals(RegisteredOwnerTypeEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(RegisteredOwnerTypeEnum other)
        {
            return base.CompareTo(other);
        }
    }

    /// <summary>
    /// This class represents the different statuses we can get back from a Polk ordered VeichleRegistration
    /// </summary>
    public class RegisteredOwnerType
    {
        /// <summary>
        /// NotSet is the default, and it is stored as the text "NotSet", not as empty text.
        /// </summary>
        [DefaultEnumStringValue]
        public static readonly RegisteredOwnerTypeEnum NotSet = nameof(NotSet);
        public static readonly RegisteredOwnerTypeEnum LegalEntity = nameof(LegalEntity);
        public static readonly RegisteredOwnerTypeEnum Individual = nameof(Individual);

        /// <summary>
        /// Labels here match the stored text exactly. The table must stay below the fields or its
        /// keys would be null at initialization.
        /// </summary>
        private static readonly Dictionary<RegisteredOwnerTypeEnum, string> r_descriptions = new Dictionary<RegisteredOwnerTypeEnum, string>()
        {
            { NotSet, "NotSet" },
            { LegalEntity, "LegalEntity" },
            { Individual, "Individual" }
        };

        /// <summary>
        /// An unknown value returns null, and a null argument throws.
        /// </summary>
        public static string GetDisplay(RegisteredOwnerTypeEnum value)
        {
            string description;
            r_descriptions.TryGetValue(value, out description);
            return description;
        }
    }
}
