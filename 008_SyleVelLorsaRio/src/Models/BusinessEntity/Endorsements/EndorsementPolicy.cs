/*
 * Holds the policy snapshot inside an endorsement: identifiers, term and rating dates, product and
 * plan codes, and its driver, vehicle and garaging-address lists. Every setter is private, so
 * instances come from JSON only, through the private constructor.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    using Newtonsoft.Json;
    using System;

    [JsonObject(MemberSerialization.OptIn)]
    public class EndorsementPolicy
    {
        #region Properties
        [JsonProperty]
        public String PolicyNumber { get; private set; }

        [JsonProperty]
        public Int32 PolicyId { get; private set; }

        [JsonProperty]
        public Int32 QuoteNumber { get; private set; }

        [JsonProperty]
        public Int32 FirmId { get; private set; }

        [JsonProperty]
        public DateTime EffectiveDate { get; private set; }

        [JsonProperty]
        public DateTime ExpireDate { get; private set; }

        [JsonProperty]
        public DateTime OriginalEffectiveDate { get; private set; }

        [JsonProperty]
        public DateTime RatingDate { get; private set; }

        [JsonProperty]
        public String GoverningState { get; private set; }

        [JsonProperty]
        public String ProductCode { get; private set; }

        [JsonProperty]
        public String ProductVersion { get; private set; }

        [JsonProperty]
        public String PlanCode { get; private set; }

        [JsonProperty]
        public String CustomerGroup { get; private set; }

        /// <summary>
        /// The three collections are created in the constructor. With its default settings,
        /// Json.NET fills these existing instances instead of replacing them.
        /// </summary>
        [JsonProperty]
        public EndorsementDriverCollection Drivers { get; private set; }

        [JsonProperty]
        public EndorsementGaragingAddressCollection GaragingAddresses { get; private set; }

        [JsonProperty]
        public EndorsementVehicleCollection Vehicles { get; private set; }
        #endregion Properties

        [JsonConstructor]
        private EndorsementPolicy()
        {
            // Creating the lists first means a JSON object without Drivers, Vehicles or
            // GaragingAddresses still yields empty lists rather than null.
            Drivers = new EndorsementDriverCollection();
            Vehicles = new EndorsementVehicleCollection();
            GaragingAddresses = new EndorsementGaragingAddressCollection();
        }//End of Constructor
    }//End of Class EndorsementPolicy
}//End of Namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
