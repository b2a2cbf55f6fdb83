/*
 * Data contracts for a policy note. NoteBase holds the fields as virtual properties, and Note
 * redeclares NoteId and PolicyId as overrides that only forward to the base storage. Both types
 * have a protected (SerializationInfo, StreamingContext) constructor that passes straight through
 * to the base.
 */
namespace SyleVel.Models.Policy
{
    using System;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters;

    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Policy/")]
    public class NoteBase : Root
    {
        public NoteBase()
        {
        }

        protected NoteBase(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        [DataMember]
        public virtual int NoteId { get; set; }

        [DataMember]
        public virtual int PolicyId { get; set; }

        [DataMember]
        public virtual int QuoteNum { get; set; }

        [DataMember]
        public virtual string NoteType { get; set; }

        [DataMember]
        public virtual int EmployeeNum { get; set; }

        /// <summary>
        /// DateEntered and NoteDate are separate non-nullable values; each is DateTime.MinValue
        /// when never set.
        /// </summary>
        [DataMember]
        public virtual DateTime DateEntered { get; set; }

        [DataMember]
        public virtual string Note { get; set; }

        [DataMember]
        public virtual DateTime NoteDate { get; set; }

        [DataMember]
        public virtual bool IsCallLog { get; set; }
    }

    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Policy/")]
    public class Note : NoteBase
    {
        public Note()
        {
        }

        protected Note(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        [DataMember]
        public override int PolicyId
        {
            get { return base.PolicyId; }
            set { base.PolicyId = value; }
        }

        [DataMember]
        public override int NoteId
        {
            get { return base.NoteId; }
            set { base.NoteId = value; }
        }
    }
}
