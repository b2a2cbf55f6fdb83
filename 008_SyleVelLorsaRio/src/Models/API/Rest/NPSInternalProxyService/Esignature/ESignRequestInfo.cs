/*
 * E-signature request details: request type, document print id, page, source, status, recipient
 * role and the recipients involved. Recipient is also used by the status, URL and event models
 * under Esignature and holds name parts, two email fields, role, activity dates, status and a
 * message.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Esignature
{
    public class ESignRequestInfo
    {
        [DataMember]
        public Enum.ESignRequestType RequestType { get; set; }

        [DataMember]
        public string DocumentPrintId { get; set; }

        /// <summary>
        /// JsonProperty makes Newtonsoft.Json read and write this property under the key Pop_Page
        /// instead of PopPage.
        /// </summary>
        [DataMember]
        [JsonProperty("Pop_Page")]
        public string PopPage { get; set; }

        [DataMember]
        public string Source { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public string RecipientRole { get; set; }

        [DataMember]
        public IList<Recipient> Recipients { get; set; } = new List<Recipient>();
    }

    /// <summary>
    /// CompletedDate and DateCompleted, InitialViewDate and DateInitialView, LastActivityDate and
    /// DateLastActivity, and Email and EmailAddress are separate properties; nothing here copies
    /// one to the other.
    /// </summary>
    public class Recipient
    {
        public string FullName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public int DetailID { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string EmailAddress { get; set; }
        public string Role { get; set; }
        public System.DateTime? CompletedDate { get; set; }
        public System.DateTime? InitialViewDate { get; set; }
        public System.DateTime? LastActivityDate { get; set; }
        public System.DateTime? DateCompleted { get; set; }
        public System.DateTime? DateInitialView { get; set; }
        public System.DateTime? DateLastActivity { get; set; }
        public string Status { get; set; }
        public string Message { get; set; }
    }
}
