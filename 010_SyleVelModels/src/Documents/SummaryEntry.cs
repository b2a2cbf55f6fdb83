using System;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace SyleVel.Models.Documents {
    /// <summary>
    /// Represents a multi tier set of parameters
    /// that identifies a policy and activity to act
    /// upon, ie. propoal, biz term...
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Documents/")]
    public class SummaryEntry : Root {

        /// <summary>
        /// Empty constructor for serializers. Every JSON name on this type has a leading
        /// underscore, so renaming a property is safe but changing a JsonProperty string breaks the
        /// partner format.
        /// </summary>
        public SummaryEntry() { }
        protected SummaryEntry(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Line of business - Data type is a char datatype, just using a string here for ease
        /// </summary>
        [DataMember]
        [JsonProperty("_LOB")]
        public string LineOfBusiness { get; set; }

        /// <summary>
        /// Agent Employee Number / SALESMAN SALESID
        /// </summary>
        [DataMember]
        [JsonProperty("_EmployeeNum")]
        public int EmployeeNumber { get; set; }

        /// <summary>
        /// Agent Agency ID / SALESMAN AGTID
        /// </summary>
        [DataMember]
        [JsonProperty("_AgtID")]
        public int AgentId { get; set; }

        /// <summary>
        /// Agent Group / SALESMAN GROUPCODE
        /// </summary>
        [DataMember]
        [JsonProperty("_AgtGroup")]
        public int AgentGroup { get; set; }

        /// <summary>
        /// Activity type
        /// </summary>
        [DataMember]
        [JsonProperty("_Activity")]
        public string Activity { get; set; }

        /// <summary>
        /// Derived from Activity and excluded from the data contract, so it is recomputed on each
        /// read and never round-trips through the data-contract serializers.
        /// </summary>
        [IgnoreDataMember]
        public string[] ActivityLines {
            get {
                // Null Activity gives an empty array rather than a null, so callers can enumerate
                // without checks.
                if (Activity == null) {
                    return new string[0];
                }
                // Splits on every underscore, for example "A_B_C" gives three entries. Empty
                // segments are kept, so "A__B" yields "A", "", "B", and an empty Activity yields
                // one empty string.
                return Activity.Split('_');
            }
        }

        /// <summary>
        /// Transaction timestamp
        /// </summary>
        [DataMember]
        [JsonProperty("_TransTimeStamp")]
        public DateTime TransactionTimestamp { get; set; }

        /// <summary>
        /// Quote Number or PolicyID when quote number is not available
        /// </summary>
        [DataMember]
        [JsonProperty("_QuoteNum_PolicyID")]
        public int QuoteNumPolicyId { get; set; }

        /// <summary>
        /// Policy number if available
        /// </summary>
        [DataMember]
        [JsonProperty("_PolicyNum")]
        public string PolicyNumber { get; set; }

        /// <summary>
        /// Policy endorsement number
        /// </summary>
        [DataMember]
        [JsonProperty("_PolicyEndmtNum")]
        public int EndorsementNumber { get; set; }

        /// <summary>
        /// Has a notification been sent for this record?
        /// </summary>
        [DataMember]
        [JsonProperty("_NotificationSent")]
        public bool NotificationSent { get; set; }

        /// <summary>
        /// Quote number - from AccuQuote
        /// </summary>
        [DataMember]
        [JsonProperty("_quotenum")]
        public int QuoteNumber { get; set; }

        /// <summary>
        /// Policy Id - RaterServices Created from AccuQuote
        /// </summary>
        [DataMember]
        [JsonProperty("_policyid")]
        public int PolicyId { get; set; }

        /// <summary>
        /// Flag to mark this file as containing one or more "inconsequential" activities
        /// </summary>
        [DataMember]
        [JsonProperty("_InconsequentialActivity")]
        public bool InconsequentialActivity { get; set; }


        /// <summary>
        /// The insured's unique Id
        /// </summary>
        [DataMember]
        [JsonProperty("_InsID")]
        public int InsuredId { get; set; }

        /// <summary>
        /// The Insured's Name
        /// </summary>
        [DataMember]
        [JsonProperty("_InsName")]
        public string InsuredName { get; set; }


        /// <summary>
        /// The name of the user that originated the print request
        /// </summary>
        [DataMember]
        [JsonProperty("_UserName")]
        public string UserName { get; set; }

        /// <summary>
        /// The full name of the user that originated the print request
        /// </summary>
        [DataMember]
        [JsonProperty("_UserFullName")]
        public string UserFullName { get; set; }

        /// <summary>
        /// The user type that originated the print request
        /// </summary>
        [DataMember]
        [JsonProperty("_Requestor")]
        public string Requestor { get; set; }

        /// <summary>
        /// The application that originated the print request
        /// </summary>
        [DataMember]
        [JsonProperty("_RequestSource")]
        public string RequestSource { get; set; }

        /// <summary>
        /// ordering numeric identifier for the order of printing
        /// </summary>
        [DataMember]
        [JsonProperty("_LibraryIndex")]
        public int LibraryIndex { get; set; }

        /// <summary>
        /// indicates the type of file to be pulled from NetDocs, MS Word, PDF, TIF...
        /// </summary>
        [DataMember]
        [JsonProperty("_FileType")]
        public string FileType { get; set; }

        /// <summary>
        /// The name of the document to be retrieved from NetDocs
        /// </summary>
        [DataMember]
        [JsonProperty("_FileName")]
        public string FileName { get; set; }

        /// <summary>
        /// Will use the effective date on the initial print task, then will
        /// need to override the effective date to align with the days of the month to bill
        /// </summary>
        [DataMember]
        [JsonProperty("_DateEffective")]
        public DateTime DateEffective { get; set; }

        /// <summary>
        /// Defines how the tasks are to be handled in the print engine. When the value is RELATED
        /// this indicates that the print engine will look for another task during the group to act
        /// as the master and bind the rest. When will it will always print each request as a stand alone
        /// instance.
        /// </summary>
        [DataMember]
        [JsonProperty("_PrintOption")]
        public string PrintOption { get; set; }
    }
}
