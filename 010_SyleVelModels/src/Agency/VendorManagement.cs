/*
 * Vendor and integration settings for one agent, stored in private backing fields. Every property
 * setter routes through the Set method inherited from ChangeTrackingRoot, passing the field by
 * reference, the new value and true. Whatever Set does therefore happens on every assignment,
 * including when a serializer fills the object through its setters. Only AgentId is renamed for
 * JSON, to AgtId; every other property keeps its own name in both JSON and DataContract output.
 */
using System;
using SyleVel.Extensions;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace SyleVel.Models.Agency
{
    [DataContract( Namespace = "http://SyleVel.Models/Agency/" )]
    [Serializable]
    public class VendorManagement
        : ChangeTrackingRoot
    {
        #region FIELDS
        /// <summary>
        /// Backing fields let reads return the stored value directly while writes go through Set. A
        /// new property should follow the same field-plus-Set pattern to behave like the others.
        /// </summary>
        private int _AgentId;
        private bool _AllowNCPhysicalDamage;
        private string _AMSAgtContact;
        private string _AMSContactEmail;
        private string _AMSContactPhone;
        private string _AMSDestinationAddress;
        private string _AMSParticipationCode;
        private string _AMSProduct;
        private string _AMSVendor;
        private string _AMSVersion;
        private string _CLLexisNexisNodeID;
        private bool _CommissionDownload;
        private string _CRAgtContact;
        private string _CRContactEmail;
        private string _CRContactPhone;
        private string _CRVendorName;
        private string _DefaultCreditScore;
        private bool _Downloads;
        private string _HOLexisNexisNodeID;
        private string _InitialLoadCode;
        private string _IVANSAcct;
        private string _IVANSUserID;
        private string _PLLexisNexisNodeID;
        #endregion FIELDS

        /// <summary>
        /// Only a parameterless constructor is declared; unlike the Root-derived models, there is
        /// no SerializationInfo constructor here.
        /// </summary>
        public VendorManagement( )
        {
        }

        #region CHANGETRACKING PROPERTIES

        /// <summary>
        /// The generic argument to Set matches the field type: Int32 here, Boolean for the flags
        /// and String for the text fields.
        /// </summary>
        [DataMember]
        [JsonProperty("AgtId")]
        public int AgentId { get { return _AgentId; } set { Set<Int32>( ref _AgentId, value, true ); } }
        /// <summary>
        /// Boolean settings read false until assigned.
        /// </summary>
        [DataMember]
        public bool AllowNCPhysicalDamage { get { return _AllowNCPhysicalDamage; } set { Set<Boolean>( ref _AllowNCPhysicalDamage, value, true ); } }
        [DataMember]
        public string AMSAgtContact { get { return _AMSAgtContact; } set { Set<String>( ref _AMSAgtContact, value, true ); } }
        [DataMember]
        public string AMSContactEmail { get { return _AMSContactEmail; } set { Set<String>( ref _AMSContactEmail, value, true ); } }
        [DataMember]
        public string AMSContactPhone { get { return _AMSContactPhone; } set { Set<String>( ref _AMSContactPhone, value, true ); } }
        [DataMember]
        public string AMSDestinationAddress { get { return _AMSDestinationAddress; } set { Set<String>( ref _AMSDestinationAddress, value, true ); } }
        [DataMember]
        public string AMSParticipationCode { get { return _AMSParticipationCode; } set { Set<String>( ref _AMSParticipationCode, value, true ); } }
        [DataMember]
        public string AMSProduct { get { return _AMSProduct; } set { Set<String>( ref _AMSProduct, value, true ); } }
        [DataMember]
        public string AMSVendor { get { return _AMSVendor; } set { Set<String>( ref _AMSVendor, value, true ); } }
        [DataMember]
        public string AMSVersion { get { return _AMSVersion; } set { Set<String>( ref _AMSVersion, value, true ); } }
        /// <summary>
        /// The three NodeID properties are independent strings; none is derived from another.
        /// </summary>
        [DataMember]
        public string CLLexisNexisNodeID { get { return _CLLexisNexisNodeID; } set { Set<String>( ref _CLLexisNexisNodeID, value, true ); } }
        [DataMember]
        public bool CommissionDownload { get { return _CommissionDownload; } set { Set<Boolean>( ref _CommissionDownload, value, true ); } }
        [DataMember]
        public string CRAgtContact { get { return _CRAgtContact; } set { Set<String>( ref _CRAgtContact, value, true ); } }
        [DataMember]
        public string CRContactEmail { get { return _CRContactEmail; } set { Set<String>( ref _CRContactEmail, value, true ); } }
        [DataMember]
        public string CRContactPhone { get { return _CRContactPhone; } set { Set<String>( ref _CRContactPhone, value, true ); } }
        [DataMember]
        public string CRVendorName { get { return _CRVendorName; } set { Set<String>( ref _CRVendorName, value, true ); } }
        /// <summary>
        /// Held as text, not a number, so no numeric range is enforced here.
        /// </summary>
        [DataMember]
        public string DefaultCreditScore { get { return _DefaultCreditScore; } set { Set<String>( ref _DefaultCreditScore, value, true ); } }
        [DataMember]
        public bool Downloads { get { return _Downloads; } set { Set<Boolean>( ref _Downloads, value, true ); } }
        [DataMember]
        public string HOLexisNexisNodeID { get { return _HOLexisNexisNodeID; } set { Set<String>( ref _HOLexisNexisNodeID, value, true ); } }
        [DataMember]
        public string InitialLoadCode { get { return _InitialLoadCode; } set { Set<String>( ref _InitialLoadCode, value, true ); } }
        /// <summary>
        /// The account and user-ID strings are stored as given, with no format or length check.
        /// </summary>
        [DataMember]
        public string IVANSAcct { get { return _IVANSAcct; } set { Set<String>( ref _IVANSAcct, value, true ); } }
        [DataMember]
        public string IVANSUserID { get { return _IVANSUserID; } set { Set<String>( ref _IVANSUserID, value, true ); } }
        [DataMember]
        public string PLLexisNexisNodeID { get { return _PLLexisNexisNodeID; } set { Set<String>( ref _PLLexisNexisNodeID, value, true ); } }
        #endregion CHANGETRACKING PROPERTIES
    }
}
