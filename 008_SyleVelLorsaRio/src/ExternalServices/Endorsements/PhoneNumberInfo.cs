using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using SyleVel.LorsaRio.Models.Enums;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    /// <summary>
    /// Represents the serializable portions of the PhoneInfo class.
    /// </summary>
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class PhoneNumberInfo
    {
        /// <summary>
        /// Gets the two character country code
        /// </summary>
        [JsonProperty]
        public string CountryCode { get; private set; }

        /// <summary>
        /// Gets the 10-digit number or 5-digit extension portion of the
        /// phone number
        /// </summary>
        [JsonProperty]
        public string Number { get; private set; }

        /// <summary>
        /// Gets the additional characters that make up the extension
        /// </summary>
        [JsonProperty]
        public string? Extension { get; private set; }

        /// <summary>
        /// Gets the record type of the information regarding the phone; home, work, etc.
        /// </summary>
        [JsonProperty("Type"), JsonConverter(typeof(StringEnumConverter))]
        public PhoneCategory Category { get; set; }

        /// <summary>
        /// Gets the order, from highest to lowest, the phone should be used
        /// when contacting someone
        /// </summary>
        [JsonProperty("Priority")]
        public int Rank { get; set; }

        /// <summary>
        /// Gets the indicator marketing calls may be made to this number
        /// </summary>
        [JsonProperty("AllowMarketingCalls")]
        public bool AllowsMarketingCalls { get => this.Options.HasFlag(PhoneOptionFlags.AllowMarketingCalls); }

        /// <summary>
        /// Gets the indicator service calls may be made to this number
        /// </summary>
        [JsonProperty("AllowServiceCalls")]
        public bool AllowsServiceCalls { get => this.Options.HasFlag(PhoneOptionFlags.AllowServiceCalls); }

        /// <summary>
        /// Gets the indicator marketing texts are allowed to be sent through this phone
        /// </summary>
        [JsonProperty("AllowMarketingTexts")]
        public bool AllowsMarketingTexts { get => this.Options.HasFlag(PhoneOptionFlags.AllowMarketingTexts); }

        /// <summary>
        /// Gets the indicator this phone number may receive service texts
        /// </summary>
        [JsonProperty("AllowServiceTexts")]
        public bool AllowsServiceTexts { get => this.Options.HasFlag(PhoneOptionFlags.AllowServiceTexts); }

        /// <summary>
        /// Gets additional optional settings for this phone number
        /// </summary>
        public PhoneOptionFlags Options { get; private set; }

        /// <summary>
        /// Adds the specified flag to the set of options for this number.
        /// </summary>
        /// <param name="flag">The item to add.</param>
        public void AddOption(PhoneOptionFlags flag)
        {
            // This is a bitwise OR, so adding a flag that is already set changes nothing.
            this.Options |= flag;
        }

        /// <summary>
        /// Removes a specified flag from the set of options for this number.
        /// </summary>
        /// <param name="flag">The item to remove.</param>
        public void RemoveOption(PhoneOptionFlags flag)
        {
            // This clears only the bits of the given flag and leaves the other options as they
            // were.
            this.Options &= ~flag;
        }

        /// <summary>
        /// Converts a <see cref="PhoneNumber"/> instance into
        /// a serializable object that contains just the information
        /// needed for External Services.
        /// </summary>
        /// <param name="value">The object to convert.</param>
        /// <returns>The newly created <see cref="PhoneNumberInfo"/> instance.</returns>
        public static PhoneNumberInfo From(PhoneNumber value)
        {
            // The number is built by plain concatenation with no separators. For example, area
            // code "555", prefix "123" and line "4567" give "5551234567".
            PhoneNumberInfo result = new PhoneNumberInfo
            {
                CountryCode = value.CountryCode,
                Number = value.AreaCode + value.Prefix + value.LineNumber,
                Extension = value.Extension.Length > 0 ? value.Extension : null,
            };

            // This object, while named the same and has equivalent
            // properties as objects in the associated quote-object
            // model have different constraints. Since the other
            // Rating Engine and CWPAnywhere do not have a way to track
            // 'category' information, the meaning of this needs to be
            // clarified, as well.
            result.Category = PhoneCategory.Unspecified;
            // Options are cleared on conversion, so all four Allows... values serialize as false
            // until AddOption is called. Options itself is not opted in, so only those four
            // booleans reach the JSON.
            result.Options = PhoneOptionFlags.None;

            return result;
        }

        /// <summary>
        /// Initializes a new instance of the PhoneNumberInfo class.
        /// </summary>
        [JsonConstructor]
        private PhoneNumberInfo()
        {
        }
    }
}
