/*
 * Models an endorsed vehicle with its identity, year, make, model and style, a unit number, codes,
 * coverages, flags and an editable description. Json.NET fills the data through private setters.
 * The display name is computed and not serialized. The list type gathers vehicles for a policy.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    [JsonObject(MemberSerialization.OptIn)]
    public class EndorsementVehicle
    {
        #region Properties
        [JsonProperty]
        public String Key { get; private set; }

        public String Name
        {
            get
            {
                // Null parts become empty text but keep their separator. For example, 2019,
                // "Ford", "F-150" and a null Style give "2019 Ford F-150 " with a trailing space.
                return String.Join(" ", Year, Make, Model, Style);
            }
        }

        [JsonProperty]
        public String Make { get; private set; }

        [JsonProperty]
        public String Model { get; private set; }

        [JsonProperty]
        public String Style { get; private set; }

        [JsonProperty]
        public Int32 Year { get; private set; }

        [JsonProperty]
        public Int32 UnitNumber { get; private set; }

        [JsonProperty]
        public String Category { get; private set; }

        [JsonProperty]
        public String Code { get; private set; }

        [JsonProperty]
        public EndorsementCoverageCollection Coverages { get; private set; }

        [JsonProperty]
        public String Description { get; set; }

        [JsonProperty(ItemConverterType = typeof(StringEnumConverter))]
        public VehicleAttributesFlag Attributes { get; private set; }
        #endregion Properties

        /// <summary>
        /// Coverages is not created here, so it stays null when the JSON has no Coverages.
        /// </summary>
        [JsonConstructor]
        private EndorsementVehicle()
        {
            Attributes = VehicleAttributesFlag.None;
        }//End of Constructor

        /// <summary>
        /// Rejects null or empty keys, but accepts whitespace. This constructor creates an empty
        /// coverage list.
        /// </summary>
        private EndorsementVehicle(String key)
        {
            if (String.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }
            Attributes = VehicleAttributesFlag.None;
            Coverages = new EndorsementCoverageCollection();
            Key = key;
        }
    }//End of Class EndorsementVehicle

    [JsonArray]
    public class EndorsementVehicleCollection : Collection<EndorsementVehicle>
    {
        /// <summary>
        /// Uses Add, so each vehicle goes through InsertItem in order.
        /// </summary>
        public void AddRange(IEnumerable<EndorsementVehicle> collection)
        {
            foreach (var element in collection)
            {
                Add(element);
            }
        }
    }//End of Class EndorsementVehicleCollection
}
