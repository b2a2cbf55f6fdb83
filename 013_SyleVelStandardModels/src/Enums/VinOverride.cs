/*
 * Defines a string-backed enumeration of VIN override reasons, each stored as its field name, and
 * a lookup that returns the display label for a value. The static values are built through the
 * implicit string conversion and key the dictionary that GetDisplay reads, whose labels match the
 * stored text.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums
{
    [Serializable]
    public class VinOverrideEnum : EnumString, IEquatable<VinOverrideEnum>, IComparable<VinOverrideEnum>
    {
        public VinOverrideEnum(string value) : base(value) { }

        /// <summary>
        /// Converting a string always creates an instance, whether or not the text matches one of
        /// the seven values.
        /// </summary>
        public static implicit operator VinOverrideEnum(string value)
        {
            return new VinOverrideEnum(value);
        }

        /// <summary>
        /// If the VinOverrideEnum is null, will return null instead of throwing a NullReferenceException.
        /// </summary>
        /// <param name="value"> VinOverrideEnum to cast to a string </param>
        public static implicit operator string(VinOverrideEnum value)
        {
            if (value == null)
            {
                return null;
            }

            return value.ToString();
        }

        public bool Equals(VinOverrideEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(VinOverrideEnum other)
        {
            return base.CompareTo(other);
        }
    }

    public static class VinOverride
    {
        /// <summary>
        /// False is an ordinary value holding the text "False", not a boolean, and is the one
        /// marked with DefaultEnumStringValue.
        /// </summary>
        [DefaultEnumStringValue]
        public static readonly VinOverrideEnum False = nameof(False);
        public static readonly VinOverrideEnum Eligible = nameof(Eligible);
        public static readonly VinOverrideEnum Salvage = nameof(Salvage);
        public static readonly VinOverrideEnum GreyMarket = nameof(GreyMarket);
        public static readonly VinOverrideEnum KitCar = nameof(KitCar);
        public static readonly VinOverrideEnum DMVError = nameof(DMVError);
        public static readonly VinOverrideEnum VINRollUp = nameof(VINRollUp);

        /// <summary>
        /// Keys come from the fields above, so this must stay after them, since static initializers
        /// run in textual order.
        /// </summary>
        private static readonly Dictionary<VinOverrideEnum, string> r_descriptions =
            new Dictionary<VinOverrideEnum, string>()
            {
                { False, "False" },
                { Eligible, "Eligible" },
                { Salvage, "Salvage" },
                { GreyMarket, "GreyMarket" },
                { KitCar, "KitCar" },
                { DMVError, "DMVError" },
                { VINRollUp, "VINRollUp" }
            };

        public static string GetDisplay(VinOverrideEnum value)
        {
            string description;
            // Unlisted text gives null; a null argument makes TryGetValue throw
            // ArgumentNullException.
            r_descriptions.TryGetValue(value, out description);
            return description;
        }
    }
}
