/*
 * Builds the request for adding a vehicle to an endorsement bundle for Json.NET opt-in
 * serialization. Its boolean properties are views over bits of the serialized Options flags, so
 * setting one changes only that bit. Unlike the driver request, EndorsementProperties has no
 * change handler, and Options has a public setter, so the whole flag set can be replaced at once.
 * GaragingAddress is optional: it is left out of the JSON when null, and HasGaragingAddress
 * reports whether it is set.
 */
using SyleVel.LorsaRio.Models.Enums;
using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request
{
    [JsonObject(MemberSerialization.OptIn)]
    public class AddVehicleBundleRequest
    {
        [JsonProperty]
        public BundleKey BundleKey { get; private set; }
        [JsonProperty]
        public int QuoteNumber { get; private set; }
        [JsonProperty]
        public int AnnualMileage { get; set; }
        [JsonProperty]
        public string AntiTheft { get; set; }
        [JsonProperty]
        public string Category { get; set; }
        [JsonProperty]
        public string Description { get; set; }
        /// <summary>
        /// TypeNameHandling.Auto writes type information for items when their runtime type differs
        /// from the declared item type, so typed endorsement properties can be read back as the
        /// right type.
        /// </summary>
        [JsonProperty(ItemTypeNameHandling = TypeNameHandling.Auto)]
        public EndorsementPropertyCollection EndorsementProperties { get; private set; }
        /// <summary>
        /// With NullValueHandling.Ignore, a vehicle with no garaging address produces no
        /// GaragingAddress key instead of a null value.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public EndorsementAddress GaragingAddress { get; set; }
        public bool HasElectronicLowMileage
        {
            get
            {
                return Options.HasFlag(EndorsementVehicleFlags.ElectronicLowMileage);
            }
            set
            {
                // True ORs in the ElectronicLowMileage bit and false masks out only that bit; for
                // example, InStorage | ElectronicLowMileage set to false becomes InStorage.
                Options = value ? Options | EndorsementVehicleFlags.ElectronicLowMileage : Options &  ~EndorsementVehicleFlags.ElectronicLowMileage;
            }
        }
        public bool HasGaragingAddress
        {
            get
            {
                // Derived from the address and not serialized, so it cannot disagree with
                // GaragingAddress.
                return GaragingAddress != null;
            }
        }
        public bool IsInStorage
        {
            get
            {
                return Options.HasFlag(EndorsementVehicleFlags.InStorage);
            }
            set
            {
                Options = value ? Options | EndorsementVehicleFlags.InStorage : Options & ~EndorsementVehicleFlags.InStorage;
            }
        }
        public bool IsLicensedAndEasilyMoved
        {
            get
            {
                return Options.HasFlag(EndorsementVehicleFlags.LicensedAndEasilyMoved);
            }
            set
            {
                Options = value ? Options | EndorsementVehicleFlags.LicensedAndEasilyMoved : Options & ~EndorsementVehicleFlags.LicensedAndEasilyMoved;
            }
        }
        public bool IsOriginalOwner
        {
            get
            {
                return Options.HasFlag(EndorsementVehicleFlags.OriginalOwner);
            }
            set
            {
                Options = value ? Options | EndorsementVehicleFlags.OriginalOwner : Options & ~EndorsementVehicleFlags.OriginalOwner;
            }
        }
        public bool IsTitledLimitedLiability
        {
            get
            {
                return Options.HasFlag(EndorsementVehicleFlags.TitledLimitedLiability);
            }
            set
            {
                Options = value ? Options | EndorsementVehicleFlags.TitledLimitedLiability : Options & ~EndorsementVehicleFlags.TitledLimitedLiability;
            }
        }
        [JsonProperty]
        public string Make { get; set; }
        [JsonProperty]
        public string Model { get; set; }
        [JsonProperty]
        public int Year { get; set; }

        [JsonProperty]
        public EndorsementVehicleFlags Options { get; set; }
        [JsonProperty]
        public string OwnershipStatus { get; set; }
        [JsonProperty]
        public string PrimaryUse { get; set; }
        [JsonProperty]
        public string Style { get; set; }
        [JsonProperty]
        public string TitleStatus { get; set; }
        /// <summary>
        /// Serialized under the JSON name "Type", not VehicleType.
        /// </summary>
        [JsonProperty("Type")]
        public string VehicleType { get; set; }
        [JsonProperty]
        public VehicleIdentificationNumber VehicleIdentificationNumber { get; set; }
        /// <summary>
        /// A combined value sets several bits in one call; bits already set stay set.
        /// </summary>
        public void AddOption(EndorsementVehicleFlags option)
        {
            Options |= option;
        }
        public void RemoveOption(EndorsementVehicleFlags option)
        {
            // Clears every bit in option; clearing a bit that is not set leaves Options unchanged.
            Options &= ~option;
        }
        public AddVehicleBundleRequest(BundleKey bundleKey, int quoteNumber)
        {
            // Only a null key is rejected; quoteNumber is stored unchecked.
            if (bundleKey == null)
            {
                throw new ArgumentNullException(nameof(bundleKey));
            }
            BundleKey = bundleKey;
            QuoteNumber = quoteNumber;
            // Created here so that callers and serialization never see a null collection.
            EndorsementProperties = new EndorsementPropertyCollection();
        }
    }
}
