/*
 * Models a driver on an endorsed policy, with identity, dates, a unit number, incidents and
 * attribute flags. Json.NET fills the data through private setters. The description can still be
 * set by callers. The display name is computed and not serialized. The list type gathers drivers
 * for a policy.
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
    public class EndorsementDriver
    {
        #region Properties
        [JsonProperty]
        public String Key { get; private set; }

        [JsonProperty]
        public DateTime Created { get; private set; }

        [JsonProperty]
        public DateTime BirthDate { get; private set; }

        [JsonProperty]
        public String FirstName { get; private set; }

        [JsonProperty]
        public String LastName { get; private set; }

        [JsonProperty]
        public String MiddleName { get; private set; }

        public String FullName
        {
            get
            {
                // Skips null and empty parts, so "Ann", null, "Lee" gives "Ann Lee", with no
                // double space.
                return string.Join(" ", new[] { FirstName, MiddleName, LastName }.Where(element => !string.IsNullOrEmpty(element)));
            }
        }

        [JsonProperty]
        public String Description { get; set; }

        [JsonProperty]
        public Int32 UnitNumber { get; private set; }

        [JsonProperty]
        public EndorsementIncidentCollection Incidents { get; private set; }

        [JsonProperty(ItemConverterType = typeof(StringEnumConverter))]
        public DriverAttributesFlag Attributes { get; private set; }
        #endregion Properties

        /// <summary>
        /// Only Attributes gets a default here. Incidents is not created, so it stays null when the
        /// JSON has no Incidents.
        /// </summary>
        [JsonConstructor]
        private EndorsementDriver()
        {
            Attributes = DriverAttributesFlag.None;
        }
    }//End of Class EndorsementDriver

    [JsonArray]
    public class EndorsementDriverCollection : Collection<EndorsementDriver>
    {
        #region Public Methods
        /// <summary>
        /// Appends through the inner Items list, so the items do not pass through InsertItem. A
        /// subclass override of InsertItem would not see them.
        /// </summary>
        public void AddRange(IEnumerable<EndorsementDriver> collection)
        {
            foreach (var element in collection)
            {
                this.Items.Add(element);
            }
        }
        #endregion Public Methods
    }//End of Class EndorsementDriverCollection
}
