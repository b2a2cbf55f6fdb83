/*
 * Mutable record of one appointment: identifiers, effective and expiration dates, type, line of
 * authority and status. Every setter passes its backing field by reference to the inherited Set
 * helper instead of assigning it, so whatever Set does runs on each write through a property.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace SyleVel.Models.Agency
{
    /// <summary>
    ///     Represents an Agent's appointment in a state.
    /// </summary>
    [Serializable, DataContract(Namespace = "http://SyleVel.Models/Agency/")]
    public class Appointment : ChangeTrackingRoot
    {
        /// <summary>
        /// Backing fields for the properties below; assigning one directly bypasses the Set call
        /// its property makes.
        /// </summary>
        private int _Id;
        private int _LicenseId;
        private int _FirmId;
        private DateTime _DateEffective;
        private DateTime _DateExpiration;
        private int _Type;
        private string _LineOfAuthority;
        private string _Status;
        private bool _IsRecordOnlyAndNotStateVerified;

        public Appointment()
        {
        }

        /// <summary>
        /// Restoring constructor for runtime serialization; it forwards to the base and reads no
        /// fields of its own.
        /// </summary>
        protected Appointment(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        [DataMember]
        public int Id
        {
            get { return _Id; }
            set { Set(ref _Id, value); }
        }

        [DataMember]
        public int LicenseId
        {
            get { return _LicenseId; }
            set { Set(ref _LicenseId, value); }
        }

        [DataMember]
        public int FirmId
        {
            get { return _FirmId; }
            set { Set(ref _FirmId, value); }
        }

        [DataMember]
        public DateTime DateEffective
        {
            get { return _DateEffective; }
            set { Set(ref _DateEffective, value); }
        }

        [DataMember]
        public DateTime DateExpiration
        {
            get { return _DateExpiration; }
            set { Set(ref _DateExpiration, value); }
        }

        /// <summary>
        /// Only member renamed for JSON, as ApptType; the rest keep their property names.
        /// DataMember here has no EmitDefaultValue setting, so zero, false and null values are
        /// still written.
        /// </summary>
        [DataMember, JsonProperty("ApptType")]
        public int Type
        {
            get { return _Type; }
            set { Set(ref _Type, value); }
        }

        [DataMember]
        public string LineOfAuthority
        {
            get { return _LineOfAuthority; }
            set { Set(ref _LineOfAuthority, value); }
        }

        [DataMember]
        public string Status
        {
            get { return _Status; }
            set { Set(ref _Status, value); }
        }

        [DataMember]
        public bool IsRecordOnlyAndNotStateVerified
        {
            get { return _IsRecordOnlyAndNotStateVerified; }
            set { Set(ref _IsRecordOnlyAndNotStateVerified, value); }
        }
    }
}
