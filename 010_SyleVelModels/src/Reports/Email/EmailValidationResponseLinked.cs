/*
 * Adds a Links collection to an email validation response.
 */
namespace SyleVel.Models.Reports.Email
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;


    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Reports/Email/")]
    public class EmailValidationResponseLinked : EmailValidationResponse
    {
        public EmailValidationResponseLinked()
        {
            // Links has a private setter, so this empty collection is the one callers add to; the
            // serialization constructor does not create it.
            Links = new Collection<Link>();
        }

        protected EmailValidationResponseLinked(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        [DataMember]
        public ICollection<Link> Links { get; private set; }
    }
}
