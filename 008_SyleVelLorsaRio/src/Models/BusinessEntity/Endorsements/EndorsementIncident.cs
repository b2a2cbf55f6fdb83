/*
 * Models a driving incident with a code, dates, points, attribute flags and an editable
 * description. Json.NET fills all values except the description through private setters. The list
 * type can report whether any incident is flagged New.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    [JsonObject(MemberSerialization.OptIn)]
    public class EndorsementIncident
    {
        #region Properties
        [JsonProperty]
        public String Key { get; private set; }

        [JsonProperty]
        public String Code { get; private set; }

        [JsonProperty]
        public DateTime Created { get; private set; }

        [JsonProperty]
        public DateTime Convicted { get; private set; }

        [JsonProperty]
        public Int32 Points { get; private set; }

        [JsonProperty]
        public DateTime Reported { get; private set; }

        [JsonProperty(ItemConverterType = typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public IncidentAttributesFlag Attributes { get; private set; }

        [JsonProperty]
        public String Description { get; set; }
        #endregion Properties

        [JsonConstructor]
        private EndorsementIncident()
        {
            // Defaults apply when the JSON omits these members: flags None and an empty, non-null
            // description.
            Attributes = IncidentAttributesFlag.None;
            Description = String.Empty;
        }//End of Constructor
    }//End of Class EndorsementIncident

    [JsonArray]
    public class EndorsementIncidentCollection : Collection<EndorsementIncident>
    {
        /// <summary>
        /// Checks every incident's flags. An empty collection gives false.
        /// </summary>
        public Boolean HasNew
        {
            get
            {
                return Items.Any(entry => entry.Attributes.HasFlag(IncidentAttributesFlag.New));
            }
        }

        /// <summary>
        /// Uses Add, so each incident goes through InsertItem in enumeration order.
        /// </summary>
        public void AddRange(IEnumerable<EndorsementIncident> range)
        {
            foreach (var element in range)
            {
                Add(element);
            }
        }
    }//End of Class EndorsementIncidentCollection
}//End of Namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
