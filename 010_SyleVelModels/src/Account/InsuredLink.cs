/*
 * Data carriers for an insured account's link to a policy. InsuredLinkedPolicy holds the policy's
 * address, dates, identifiers and line of business, and InsuredLink pairs one such policy with an
 * AccountInfo. Both have only auto-properties plus a protected constructor that hands
 * SerializationInfo to Root for ISerializable-style deserialization.
 */
using System;
using SyleVel.Extensions;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace SyleVel.Models.Account
{
    [DataContract( Namespace = "http://SyleVel.Models/Account/" )]
    [Serializable]
    public class InsuredLinkedPolicy
        : Root
    {
        public InsuredLinkedPolicy( )
            : base( )
        {
        }

        protected InsuredLinkedPolicy(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            :base(info, context)
        {

        }

        #region PUBLIC PROPERTIES

        [DataMember]
        public string Address1 { get; set; }
        [DataMember]
        public string Address2 { get; set; }
        [DataMember]
        public string City { get; set; }
        /// <summary>
        /// Non-nullable, so an unset effective or expiration date reads as DateTime.MinValue rather
        /// than null.
        /// </summary>
        [DataMember]
        public DateTime EffectiveDate { get; set; }
        [DataMember]
        public DateTime ExpirationDate { get; set; }
        [DataMember]
        public string FullName { get; set; }
        /// <summary>
        /// Identifier fields are plain ints and read 0 when unset; nothing here checks that they
        /// refer to existing records.
        /// </summary>
        [DataMember]
        public int InsuredEmployeeNumber { get; set; }
        [DataMember]
        public int InsuredId { get; set; }
        [DataMember]
        public int InsuredMasterAccountId { get; set; }
        [DataMember]
        public string LineOfBusiness { get; set; }
        [DataMember]
        public string Phone { get; set; }
        [DataMember]
        public string Policy { get; set; }
        [DataMember]
        public int PolicyId { get; set; }
        [DataMember]
        public string State { get; set; }
        [DataMember]
        public string ZipCode { get; set; }
        #endregion PUBLIC PROPERTIES
    }

    [DataContract( Namespace = "http://SyleVel.Models/Account/" )]
    [Serializable]
    public class InsuredLink
        : Root
    {
        public InsuredLink( )
            : base( )
        {
        }

        protected InsuredLink(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            :base(info, context)
        {

        }

        #region PUBLIC PROPERTIES

        /// <summary>
        /// Both references start null after the parameterless constructor and must be assigned by
        /// the caller.
        /// </summary>
        [DataMember]
        public InsuredLinkedPolicy Policy { get; set; }
        [DataMember]
        public AccountInfo Account { get; set; }
        #endregion PUBLIC PROPERTIES
    }
}
