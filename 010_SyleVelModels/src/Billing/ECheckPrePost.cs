/*
 * Carries e-check data for a policy as a Root-derived data contract: byte-array account and
 * routing numbers, integer account type, and two sequence numbers.
 */
using System;
using System.Runtime.Serialization;

namespace SyleVel.Models.Billing {

    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Billing/")]
    public class ECheckPrePost : Root {

        public ECheckPrePost() { }
        /// <summary>
        /// Passes serialization info straight to Root's matching constructor; this class restores
        /// nothing itself.
        /// </summary>
        protected ECheckPrePost(SerializationInfo info, StreamingContext context) : base(info, context) { }

        [DataMember]
        public int PolicyId { get; set; }

        /// <summary>
        /// Account number, masked in code
        /// </summary>
        [DataMember]
        public byte[] AccountNumber { get; set; }

        [DataMember]
        public int AccountType { get; set; }
        [DataMember]
        public int AcctRecPrePostSeq { get; set; }

        [DataMember]
        public int ECheckPrePostSeq { get; set; }

        [DataMember]
        public string FinancialInstitution { get; set; }

        /// <summary>
        /// Kept as bytes like AccountNumber; Json.NET and DataContract both write byte arrays as
        /// base64 text.
        /// </summary>
        [DataMember]
        public byte[] RoutingNumber { get; set; }
    }
}
