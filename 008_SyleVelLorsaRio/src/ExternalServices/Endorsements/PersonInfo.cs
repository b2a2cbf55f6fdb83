using System;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    /// <summary>
    /// Represents the PersonInfo entity of the Rating software
    /// </summary>
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class PersonInfo
    {
        /// <summary>
        /// Gets or sets the date of birth of this person.
        /// </summary>
        [JsonProperty]
        public DateTime BirthDate { get; set; }

        /// <summary>
        /// Gets or sets the first name of this person.
        /// </summary>
        [JsonProperty]
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the middle name or initial of this person.
        /// </summary>
        [JsonProperty]
        public string MiddleName { get; set; }

        /// <summary>
        /// Gets or sets the last name of this person.
        /// </summary>
        [JsonProperty]
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets the suffix of this person (jr, sr, etc).
        /// </summary>
        [JsonProperty]
        public string Suffix { get; set; }

        /// <summary>
        /// Gets or sets the marital status of this person.
        /// </summary>
        [JsonProperty]
        public string MaritalStatus { get; set; }

        /// <summary>
        /// Gets or sets the relationship of this person to the insured of the quote.
        /// </summary>
        [JsonProperty]
        public string Relationship { get; set; }
    }
}
