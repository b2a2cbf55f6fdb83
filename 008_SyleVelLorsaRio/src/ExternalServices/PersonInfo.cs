using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace SyleVel.LorsaRio.ExternalServices
{
    /// <summary>
    /// Opt-in serialization: only members marked with JsonProperty are written or read.
    /// JsonRequired makes deserialization throw when the property is absent, while Required is
    /// checked only by DataAnnotations validation.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PersonInfo
    {
        /// <summary>
        /// The person's birthdate
        /// </summary>
        /// <remarks>
        /// This must be a date in the past.
        /// </remarks>
        [JsonProperty, JsonRequired, Required]
        public DateTime BirthDate { get; set; }

        /// <summary>
        /// The person's first name
        /// </summary>
        [JsonProperty, JsonRequired, Required(AllowEmptyStrings = false)]
        public string FirstName { get; set; }

        /// <summary>
        /// The person's last name
        /// </summary>
        [JsonProperty, JsonRequired, Required(AllowEmptyStrings = false)]
        public string LastName { get; set; }

        /// <summary>
        /// The person's middle name
        /// </summary>
        [JsonProperty]
        public string MiddleName { get; set; }

        /// <summary>
        /// The person's suffix when applicable
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Include)]
        public string Suffix { get; set; }

        /// <summary>
        /// The person's gender
        /// </summary>
        [JsonProperty, JsonRequired, Required(AllowEmptyStrings = false), MaxLength(1)]
        public string Gender { get; set; }

        /// <summary>
        /// The person's marital status
        /// </summary>
        [JsonProperty, JsonRequired, Required(AllowEmptyStrings = false)]
        public string MaritalStatus { get; set; }
    }
}
