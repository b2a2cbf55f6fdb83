/*
 * Data contract for the result of validating an email address, with a certainty, a message and a
 * list of corrections.
 */
namespace SyleVel.Models.Reports.Email
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;


    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Reports/Email/")]
    public class EmailValidationResponse : Root
    {
        public EmailValidationResponse()
        {
            // Only this constructor starts Corrections as an empty list; the serialization
            // constructor leaves it unassigned.
            Corrections = new List<string>();
        }

        protected EmailValidationResponse(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        [DataMember]
        public Guid TransactionID { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string Certainty { get; set; }

        [DataMember]
        public string Message { get; set; }

        /// <summary>
        /// Typed as IEnumerable&lt;string&gt;, so callers can replace the sequence but cannot add
        /// to it through this property.
        /// </summary>
        [DataMember]
        public IEnumerable<string> Corrections { get; set; }
    }
}
