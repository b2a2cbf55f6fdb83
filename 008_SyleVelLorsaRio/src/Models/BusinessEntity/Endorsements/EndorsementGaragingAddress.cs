/*
 * Models a garaging address that can be new or already stored. A new instance carries the "0"
 * not-saved key, unit number 0, the New flag and empty address lines. Json.NET may then replace
 * these values from stored data.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.ObjectModel;

    [JsonObject(MemberSerialization.OptIn)]
    public class EndorsementGaragingAddress
    {
        /// <summary>
        /// Marker key for an address that has no stored record yet.
        /// </summary>
        public static readonly String NotSavedKey = "0";

        #region Properties
        [JsonProperty]
        public String Key { get; set; }

        [JsonProperty]
        public String Line1 { get; set; }

        [JsonProperty]
        public String Line2 { get; set; }

        [JsonProperty]
        public String City { get; set; }

        [JsonProperty]
        public String StateAbbreviation { get; set; }

        [JsonProperty]
        public Int32 UnitNumber { get; private set; }

        [JsonProperty]
        public PostalCode PostalCode { get; set; }

        [JsonProperty]
        public AddressAttributesFlag Attributes { get; private set; }
        #endregion Properties

        public EndorsementGaragingAddress()
        {
            Key = NotSavedKey;
            // Parsing "0" gives 0, so the unit number uses the same not-saved marker as the key.
            UnitNumber = Int32.Parse(NotSavedKey);
            Attributes = AddressAttributesFlag.New;

            // The chained assignment sets all four lines to empty strings. PostalCode is left
            // null.
            City
                = StateAbbreviation
                = Line2
                = Line1
                = String.Empty;
        }
    }//End of Class EndorsementGaragingAddress


    [JsonArray]
    public class EndorsementGaragingAddressCollection : Collection<EndorsementGaragingAddress>
    { }//End of Class EndorsementGaragingAddressCollection
}//End of Namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
