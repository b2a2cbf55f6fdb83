/*
 * Describes one vehicle and its available and active coverages for JSON transfer. Only
 * [JsonProperty] members are serialized, so Name is derived on read and never written. Key,
 * UnitNumber, both coverage collections and Attributes have private setters, so outside code sets
 * them only through the public constructor or deserialization.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Linq;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    [JsonObject(MemberSerialization.OptIn)]
    public class VehicleCoverageInfo
    {
        [JsonProperty]
        public string Key { get; private set; }
        [JsonProperty]
        public int UnitNumber { get; private set; }

        /// <summary>
        /// Joins Year, Make, Model and Style with single spaces; a null part becomes an empty
        /// string. Example: 2019, "A", "B" and a null Style give "2019 A B " with a trailing space.
        /// </summary>
        public string Name => string.Join(" ", Year, Make, Model, Style);

        [JsonProperty]
        public string Make { get; set; }
        [JsonProperty]
        public string Model { get; set; }
        [JsonProperty]
        public string Style { get; set; }
        [JsonProperty]
        public int Year { get; set; }
        [JsonProperty]
        public string Category { get; set; }
        [JsonProperty]
        public string Code { get; set; }

        [JsonProperty]
        public AvailableCoverageCollection AvailableCoverages { get; private set; }
        [JsonProperty]
        public ActiveCoverageCollection ActiveCoverages { get; private set; }

        [JsonProperty(ItemConverterType = typeof(StringEnumConverter))]
        public VehicleAttributesFlag Attributes { get; private set; }

        /// <summary>
        /// Json.NET uses this parameterless constructor. Neither constructor creates
        /// ActiveCoverages, so it stays null unless the JSON supplies it.
        /// </summary>
        [JsonConstructor]
        internal VehicleCoverageInfo()
        {
            AvailableCoverages = new AvailableCoverageCollection();
        }

        public VehicleCoverageInfo(string key, int unitNumber)
        {
            // An empty key also throws ArgumentNullException. A UnitNumber of 0 is accepted and
            // only negative values throw; Attributes starts with no flags set.
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }
            if (unitNumber < 0)
            {
                throw new ArgumentOutOfRangeException("unitNumber");
            }

            Key = key;
            UnitNumber = unitNumber;
            AvailableCoverages = new AvailableCoverageCollection();
        }
    }
}
