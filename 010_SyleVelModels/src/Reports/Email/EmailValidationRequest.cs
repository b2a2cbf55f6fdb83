/*
 * Request carrying one email address to validate, serialized as a data contract and rebuilt
 * through Root's JSON-based deserialization constructor.
 */
using System;
using System.Runtime.Serialization;
using SyleVel.Models;

namespace SyleVel.Models.Reports.Email
{
	[Serializable]
	[DataContract(Namespace = "http://SyleVel.Models/Reports/Email/")]
	public class EmailValidationRequest : Root
	{
        public EmailValidationRequest()
        {

        }

        protected EmailValidationRequest(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }

        [DataMember]
        public string Email { get; set; }
	}
}
