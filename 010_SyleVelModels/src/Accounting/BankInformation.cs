/*
 * Bank routing details carried as plain strings. BankInformationLinked derives from LinkedRoot and
 * carries one BankInformation in BankRouting. Both types expose serialization constructors that
 * pass SerializationInfo to their base.
 */
using System;
using System.Runtime.Serialization;
using SyleVel.Extensions;
using Newtonsoft.Json;

namespace SyleVel.Models.Accounting
{
    [DataContract( Namespace = "http://SyleVel.Models/Accounting/" )]
    [Serializable]
    public class BankInformation
        : Root
    {
        public BankInformation( )
            : base( )
        {
        }

        protected BankInformation(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            :base(info, context)
        {

        }

        /// <summary>
        /// Kept as a string, so leading zeros and any formatting survive; no format check is made
        /// here.
        /// </summary>
        [DataMember]
        public string RoutingNumber { get; set; }
        [DataMember]
        public string BankName { get; set; }
        [DataMember]
        public string BankAddress { get; set; }
        [DataMember]
        public string BankCity { get; set; }
        [DataMember]
        public string BankZip { get; set; }
        [DataMember]
        public string BankState { get; set; }
    }

    [DataContract( Namespace = "http://SyleVel.Models/Accounting/" )]
    [Serializable]
    public class BankInformationLinked
        : LinkedRoot
    {
        public BankInformationLinked( )
            : base( )
        {
        }

        protected BankInformationLinked(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            :base(info, context)
        {

        }

        /// <summary>
        /// Null until assigned; the linked wrapper never creates a BankInformation itself.
        /// </summary>
        [DataMember]
        public BankInformation BankRouting { get; set; }
    }
}
