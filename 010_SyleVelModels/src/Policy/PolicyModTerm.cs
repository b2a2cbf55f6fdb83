/*
 * A SearchRecord that also carries a policy term and a formatted effective-to-expiration text.
 */
namespace SyleVel.Models.Policy
{
    using System;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters;

    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Policy/")]
    public class PolicyModTerm : SearchRecord
    {
        public PolicyModTerm()
        {
        }

        public PolicyModTerm(SearchRecord orig)
            : base(orig)
        {
        }

        public PolicyModTerm(PolicyModTerm orig)
            : base(orig)
        {
            // Term is copied after base(orig) has already called ResetDirty, so ResetDirty runs
            // again as the last step.
            Term = orig.Term;
            ResetDirty();
        }

        protected PolicyModTerm(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        [DataMember]
        public PolicyTerm Term { get; set; }

        [IgnoreDataMember]
        public string DisplayTerm => $"{EffectiveDate:MM/dd/yyyy} - {ExpirationDate:MM/dd/yyyy}";
    }
}
