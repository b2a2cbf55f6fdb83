/*
 * Builds the body of a request that adds a vehicle to an endorsement quote. Callers set
 * descriptive fields such as make, model, year, use and ownership. The five yes/no answers are
 * computed from the Options flags when serialized. The constructor checks its arguments and seeds
 * the VIN, an empty HashData dictionary and a default settlement option.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;

using SyleVel.LorsaRio.Models.Enums;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    /// <summary>
    /// Opt-in serialization keeps BundleKey, QuoteNumber and Options out of the body.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class AddVehicleRequest : RestRequestObject
    {
        private static readonly string DefaultSettlementOption = "ACV";

        public BundleKey BundleKey { get; private set; }

        public int QuoteNumber { get; private set; }

        [JsonProperty]
        public int AnnualMileage { get; set; }

        [JsonProperty]
        public string AntiTheft { get; set; }

        [JsonProperty]
        public string Category { get; set; }

        [JsonProperty]
        public string Description { get; set; }

        [JsonProperty("GaragingAddressId")]
        public int GaragingAddressKey { get; set; }

        /// <summary>
        /// These flag properties have only getters and each tests one flag in Options; for example,
        /// Options = InStorage | OriginalOwner makes IsInStorage and IsOriginalOwner read true.
        /// </summary>
        [JsonProperty]
        public bool HasElectronicLowMileage
        {
            get { return Options.HasFlag(EndorsementVehicleFlags.ElectronicLowMileage); }
        }

        [JsonProperty]
        public bool IsInStorage
        {
            get { return Options.HasFlag(EndorsementVehicleFlags.InStorage); }
        }

        [JsonProperty]
        public bool IsLicensedAndEasilyMoved
        {
            get { return Options.HasFlag(EndorsementVehicleFlags.LicensedAndEasilyMoved); }
        }

        [JsonProperty]
        public bool IsOriginalOwner
        {
            get { return Options.HasFlag(EndorsementVehicleFlags.OriginalOwner); }
        }

        [JsonProperty("IsTitledLimitedLiabilityCorporationOrBusiness")]
        public bool IsTitledLimitedLiability
        {
            get { return Options.HasFlag(EndorsementVehicleFlags.TitledLimitedLiability); }
        }

        [JsonProperty]
        public string Make { get; set; }

        [JsonProperty]
        public string Model { get; set; }

        [JsonProperty("ModelYear")]
        public int Year { get; set; }


        /// <summary>
        /// Options is not serialized itself; it only feeds the five flag properties.
        /// </summary>
        public EndorsementVehicleFlags Options { get; set; }

        [JsonProperty]
        public string OwnershipStatus { get; set; }

        [JsonProperty]
        public string PrimaryUse { get; set; }

        [JsonProperty]
        public string Style { get; set; }

        [JsonProperty]
        public string TitleStatus { get; set; }

        [JsonProperty("Type")]
        public string VehicleType { get; set; }

        [JsonProperty]
        public string SettlementOption { get; set; }

        [JsonProperty]
        public VehicleIdentificationNumber VehicleIdentificationNumber { get; set; }

        [JsonProperty("HashData")]
        public Dictionary<string, string> VehicleProperties { get; private set; }

        public AddVehicleRequest(BundleKey bundleKey, int quoteNumber)
        {
            // Only a null key is rejected here; the quote number must be zero or more.
            if (bundleKey is null)
            {
                throw new ArgumentNullException("bundleKey");
            }

            if (quoteNumber < 0)
            {
                throw new ArgumentOutOfRangeException("quoteNumber");
            }

            BundleKey = bundleKey;
            QuoteNumber = quoteNumber;
            // The VIN starts as VehicleIdentificationNumber.Empty and HashData as an empty
            // dictionary; callers fill in or replace the VIN and add entries to the dictionary.
            VehicleIdentificationNumber = VehicleIdentificationNumber.Empty;
            VehicleProperties = new Dictionary<string, string>();

            // Every new request carries DefaultSettlementOption until a caller assigns another
            // value.
            SettlementOption = DefaultSettlementOption;
        }
    }
}
