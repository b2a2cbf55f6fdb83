using System;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace SyleVel.Models.Documents {
    /// <summary>
    /// Delivery target for an ID card request, with email, fax and mail slots. Unlike the other
    /// models it does not derive from Root. Some JSON names are shortened, for example EndmtNum and
    /// EmailAddr, to match the partner field names.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Documents/")]
    public class IdCardRequestDetails {

        /// <summary>
        /// Required for data-contract and JSON deserialization. Every member starts at its default,
        /// so the int ids start at 0 and the strings at null.
        /// </summary>
        public IdCardRequestDetails() {
        }

        /// <summary>
        /// Policy Id
        /// </summary>
        [DataMember]
        public int PolicyId { get; set; }

        /// <summary>
        /// Endorsement number (0 if new business / not known)
        /// </summary>
        [DataMember]
        [JsonProperty("EndmtNum")]
        public int EndorsementNumber { get; set; }

        /// <summary>
        /// Email address - name goes to
        /// </summary>
        [DataMember]
        public string EmailToName { get; set; }

        /// <summary>
        /// Email address - address goes to
        /// </summary>
        [DataMember]
        [JsonProperty("EmailAddr")]
        public string EmailAddress { get; set; }

        /// <summary>
        /// Fax to name
        /// </summary>
        [DataMember]
        public string FaxToName { get; set; }

        /// <summary>
        /// Fax to number
        /// </summary>
        [DataMember]
        public string FaxToNumber { get; set; }

        /// <summary>
        /// Mail to name
        /// </summary>
        [DataMember]
        public string MailToName { get; set; }

        /// <summary>
        /// Mail to Address 1
        /// </summary>
        [DataMember]
        [JsonProperty("MailToAddr1")]
        public string MailToAddress1 { get; set; }

        /// <summary>
        /// Mail to Address 2
        /// </summary>
        [DataMember]
        [JsonProperty("MailToAddr2")]
        public string MailToAddress2 { get; set; }

        /// <summary>
        /// Mail tp City/State/Zip
        /// </summary>
        [DataMember]
        public string MailToCityStZip { get; set; }
    }
}
