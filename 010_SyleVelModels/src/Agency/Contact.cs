/*
 * Mutable record of a contact's identity, phones, physical and mailing addresses, logon details,
 * tax identifiers and audit fields, where each setter hands its backing field to the inherited Set
 * helper. Every member carries DataMember with EmitDefaultValue = false, so default values (null,
 * 0, false, DateTime.MinValue) are left out of data contract output and, because Json.NET treats
 * that flag as ignoring defaults, out of JSON too. Members that also carry JsonProperty with
 * DefaultValueHandling.Include are renamed and always written to JSON, even at their defaults.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace SyleVel.Models.Agency
{
    [Serializable, DataContract(Namespace = "http://SyleVel.Models/Agency/")]
    public class Contact : ChangeTrackingRoot
    {
        /// <summary>
        /// Backing fields, one per property below; assigning one directly skips the inherited Set
        /// call that the matching property makes.
        /// </summary>
        private DateTime m_ActiveSince;
        private bool m_AgencyPrincipal;
        private string m_ContactType;
        private int m_AgentId;
        private string m_APSiteNum;
        private string m_APVendorNum;
        private string m_CellPhone;
        private string m_County;
        private bool m_Disabled;
        private DateTime m_DateOfBirth;
        private string m_Email;
        private string m_Fax;
        private string m_HomePhone;
        private int m_InetSec;
        private string m_Interests;
        private string m_Logon;
        private string m_Name;
        private string m_Pwd;
        private int m_Sort;
        private string m_Status;
        private string m_Title;
        private string m_UserLoginCode;
        private string m_WorkPhone;
        private string m_DMVID;
        private string m_EnteredBy;
        private DateTime m_EnteredDate;
        private bool m_ExcludeFromMarketingEblast;
        private string m_FirstName;
        private int m_Id;
        private string m_LastName;
        private string m_MailingAddress1;
        private string m_MailingAddress2;
        private string m_MailingCity;
        private string m_MailingState;
        private string m_MailingZip;
        private string m_MiddleName;
        private string m_ModifiedBy;
        private DateTime m_ModifiedDate;
        private string m_Notes;
        private int m_NPN;
        private string m_Address1;
        private string m_Address2;
        private string m_City;
        private string m_State;
        private string m_Zip;
        private string m_PrimaryProduct;
        private int m_ProspectiveAgenttId;
        private string m_Sales;
        private string m_SecurityLevel;
        private string m_Service;
        private string m_SLXContactId;
        private string m_Suffix;
        private string m_TaxIdSSN;
        private string m_TaxIdSSNLastFour;
        private string m_WebAddress;
        private string m_RewardParticipantId;
        /// <summary>
        /// The two nullable dates and the nullable enroller id default to null, which is what gets
        /// omitted for them; the other DateTime fields default to DateTime.MinValue instead.
        /// </summary>
        private DateTime? m_RewardsDateRegistered;
        private DateTime? m_W9VerificationDate;
        private long? m_EnrollerId;

        public Contact()
        {
        }

        /// <summary>
        /// Restoring constructor for runtime serialization; it forwards to the base and reads no
        /// contact fields itself.
        /// </summary>
        protected Contact(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// No JsonProperty, so JSON uses the name ActiveSince; while it holds DateTime.MinValue it
        /// is left out of both data contract and JSON output.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime ActiveSince
        {
            get { return m_ActiveSince; }
            set { Set(ref m_ActiveSince, value); }
        }

        /// <summary>
        /// False is the default, so a contact that is not a principal is omitted from output rather
        /// than written as false, and reading it back still gives false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool AgencyPrincipal
        {
            get { return m_AgencyPrincipal; }
            set { Set(ref m_AgencyPrincipal, value); }
        }

        /// <summary>
        /// JSON name AgtContactType. DefaultValueHandling.Include overrides the EmitDefaultValue
        /// omission for JSON only, so a null ContactType is written as null in JSON but absent from
        /// data contract output.
        /// </summary>
        [DataMember(EmitDefaultValue = false), JsonProperty("AgtContactType", DefaultValueHandling = DefaultValueHandling.Include)]
        public string ContactType
        {
            get { return m_ContactType; }
            set { Set(ref m_ContactType, value); }
        }

        /// <summary>
        /// Sent as AgtId, the JSON name AgentState and CommissionDisplayOptions also use; an
        /// AgentId of 0 appears as AgtId: 0 in JSON but is dropped from data contract output.
        /// </summary>
        [DataMember(EmitDefaultValue = false), JsonProperty("AgtId", DefaultValueHandling = DefaultValueHandling.Include)]
        public int AgentId
        {
            get { return m_AgentId; }
            set { Set(ref m_AgentId, value); }
        }

        /// <summary>
        /// APSiteNum and APVendorNum keep their own names in JSON and, having no Include override,
        /// vanish from both outputs when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string APSiteNum
        {
            get { return m_APSiteNum; }
            set { Set(ref m_APSiteNum, value); }
        }

        [DataMember(EmitDefaultValue = false)]
        public string APVendorNum
        {
            get { return m_APVendorNum; }
            set { Set(ref m_APVendorNum, value); }
        }

        /// <summary>
        /// From here through WorkPhone the JSON names take a Contact prefix, such as
        /// ContactCellPhone, and each is always written to JSON.
        /// </summary>
        [DataMember(EmitDefaultValue = false), JsonProperty("ContactCellPhone", DefaultValueHandling = DefaultValueHandling.Include)]
        public string CellPhone
        {
            get { return m_CellPhone; }
            set { Set(ref m_CellPhone, value); }
        }

        [DataMember(EmitDefaultValue = false), JsonProperty("ContactCounty", DefaultValueHandling = DefaultValueHandling.Include)]
        public string County
        {
            get { return m_County; }
            set { Set(ref m_County, value); }
        }

        /// <summary>
        /// Disabled = false shows how the formats differ: JSON gets ContactDisabled: false while
        /// data contract output has no Disabled element at all.
        /// </summary>
        [DataMember(EmitDefaultValue = false), JsonProperty("ContactDisabled", DefaultValueHandling = DefaultValueHandling.Include)]
        public bool Disabled
        {
            get { return m_Disabled; }
            set { Set(ref m_Disabled, value); }
        }

        /// <summary>
        /// An unset DateOfBirth holds DateTime.MinValue; JSON still writes that value under
        /// ContactDOB, so a JSON consumer sees the minimum date rather than a missing field.
        /// </summary>
        [DataMember(EmitDefaultValue = false), JsonProperty("ContactDOB", DefaultValueHandling = DefaultValueHandling.Include)]
        public DateTime DateOfBirth
        {
            get { return m_DateOfBirth; }
            set { Set(ref m_DateOfBirth, value); }
        }

        [DataMember(EmitDefaultValue = false), JsonProperty("ContactEmail", DefaultValueHandling = DefaultValueHandling.Include)]
        public string Email
        {
            get { return m_Email; }
            set { Set(ref m_Email, value); }
        }

        [DataMember(EmitDefaultValue = false), JsonProperty("ContactFax", DefaultValueHandling = DefaultValueHandling.Include)]
        public string Fax
        {
            get { return m_Fax; }
            set { Set(ref m_Fax, value); }
        }

        [DataMember(EmitDefaultValue = false), JsonProperty("ContactHomePhone", DefaultValueHandling = DefaultValueHandling.Include)]
        public string HomePhone
        {
            get { return m_HomePhone; }
            set { Set(ref m_HomePhone, value); }
        }

        /// <summary>
        /// An InetSec of 0 is written as ContactInetSec: 0 in JSON and omitted from data contract
        /// output.
        /// </summary>
        [DataMember(EmitDefaultValue = false), JsonProperty("ContactInetSec", DefaultValueHandling = DefaultValueHandling.Include)]
        public int InetSec
        {
            get { return m_InetSec; }
            set { Set(ref m_InetSec, value); }
        }

        [DataMember(EmitDefaultValue = false), JsonProperty("ContactInterests", DefaultValueHandling = DefaultValueHandling.Include)]
        public string Interests
        {
            get { return m_Interests; }
            set { Set(ref m_Interests, value); }
        }

        [DataMember(EmitDefaultValue = false), JsonProperty("ContactLogon", DefaultValueHandling = DefaultValueHandling.Include)]
        public string Logon
        {
            get { return m_Logon; }
            set { Set(ref m_Logon, value); }
        }

        /// <summary>
        /// Name is stored apart from FirstName, MiddleName, LastName and Suffix; the class never
        /// builds one from the others.
        /// </summary>
        [DataMember(EmitDefaultValue = false), JsonProperty("ContactName", DefaultValueHandling = DefaultValueHandling.Include)]
        public string Name
        {
            get { return m_Name; }
            set { Set(ref m_Name, value); }
        }

        [DataMember(EmitDefaultValue = false), JsonProperty("ContactPwd", DefaultValueHandling = DefaultValueHandling.Include)]
        public string Pwd
        {
            get { return m_Pwd; }
            set { Set(ref m_Pwd, value); }
        }

        [DataMember(EmitDefaultValue = false), JsonProperty("ContactSort", DefaultValueHandling = DefaultValueHandling.Include)]
        public int Sort
        {
            get { return m_Sort; }
            set { Set(ref m_Sort, value); }
        }

        [DataMember(EmitDefaultValue = false), JsonProperty("ContactStatus", DefaultValueHandling = DefaultValueHandling.Include)]
        public string Status
        {
            get { return m_Status; }
            set { Set(ref m_Status, value); }
        }

        [DataMember(EmitDefaultValue = false), JsonProperty("ContactTitle", DefaultValueHandling = DefaultValueHandling.Include)]
        public string Title
        {
            get { return m_Title; }
            set { Set(ref m_Title, value); }
        }

        /// <summary>
        /// UserLoginCode is separate from Logon; the class keeps no link between them, and each
        /// goes to JSON under its own Contact-prefixed name.
        /// </summary>
        [DataMember(EmitDefaultValue = false), JsonProperty("ContactUserLoginCode", DefaultValueHandling = DefaultValueHandling.Include)]
        public string UserLoginCode
        {
            get { return m_UserLoginCode; }
            set { Set(ref m_UserLoginCode, value); }
        }

        [DataMember(EmitDefaultValue = false), JsonProperty("ContactWorkPhone", DefaultValueHandling = DefaultValueHandling.Include)]
        public string WorkPhone
        {
            get { return m_WorkPhone; }
            set { Set(ref m_WorkPhone, value); }
        }

        /// <summary>
        /// DMVID through EnteredDate have no JsonProperty: they keep their property names in JSON
        /// and, as in data contract output, drop null strings and DateTime.MinValue.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string DMVID
        {
            get { return m_DMVID; }
            set { Set(ref m_DMVID, value); }
        }

        [DataMember(EmitDefaultValue = false)]
        public string EnteredBy
        {
            get { return m_EnteredBy; }
            set { Set(ref m_EnteredBy, value); }
        }

        [DataMember(EmitDefaultValue = false)]
        public DateTime EnteredDate
        {
            get { return m_EnteredDate; }
            set { Set(ref m_EnteredDate, value); }
        }

        /// <summary>
        /// JSON name is ExcludeFromMktgEblast; with Include, a false value is still written to
        /// JSON.
        /// </summary>
        [DataMember(EmitDefaultValue = false), JsonProperty("ExcludeFromMktgEblast", DefaultValueHandling = DefaultValueHandling.Include)]
        public bool ExcludeFromMarketingEblast
        {
            get { return m_ExcludeFromMarketingEblast; }
            set { Set(ref m_ExcludeFromMarketingEblast, value); }
        }

        [DataMember(EmitDefaultValue = false)]
        public string FirstName
        {
            get { return m_FirstName; }
            set { Set(ref m_FirstName, value); }
        }

        /// <summary>
        /// Id travels as IndexId like the other Agency models; a new contact with Id 0 still emits
        /// IndexId: 0 in JSON.
        /// </summary>
        [DataMember(EmitDefaultValue = false), JsonProperty("IndexId", DefaultValueHandling = DefaultValueHandling.Include)]
        public int Id
        {
            get { return m_Id; }
            set { Set(ref m_Id, value); }
        }

        [DataMember(EmitDefaultValue = false)]
        public string LastName
        {
            get { return m_LastName; }
            set { Set(ref m_LastName, value); }
        }

        /// <summary>
        /// Only the first two mailing lines are renamed (MailingAdr1, MailingAdr2) and always
        /// written; MailingCity, MailingState and MailingZip keep their names and are dropped when
        /// null.
        /// </summary>
        [DataMember(EmitDefaultValue = false), JsonProperty("MailingAdr1", DefaultValueHandling = DefaultValueHandling.Include)]
        public string MailingAddress1
        {
            get { return m_MailingAddress1; }
            set { Set(ref m_MailingAddress1, value); }
        }

        [DataMember(EmitDefaultValue = false), JsonProperty("MailingAdr2", DefaultValueHandling = DefaultValueHandling.Include)]
        public string MailingAddress2
        {
            get { return m_MailingAddress2; }
            set { Set(ref m_MailingAddress2, value); }
        }

        [DataMember(EmitDefaultValue = false)]
        public string MailingCity
        {
            get { return m_MailingCity; }
            set { Set(ref m_MailingCity, value); }
        }

        [DataMember(EmitDefaultValue = false)]
        public string MailingState
        {
            get { return m_MailingState; }
            set { Set(ref m_MailingState, value); }
        }

        [DataMember(EmitDefaultValue = false)]
        public string MailingZip
        {
            get { return m_MailingZip; }
            set { Set(ref m_MailingZip, value); }
        }

        /// <summary>
        /// MiddleName through Notes use their property names and the default omission, so an unset
        /// ModifiedDate (DateTime.MinValue) is absent from JSON as well.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string MiddleName
        {
            get { return m_MiddleName; }
            set { Set(ref m_MiddleName, value); }
        }

        [DataMember(EmitDefaultValue = false)]
        public string ModifiedBy
        {
            get { return m_ModifiedBy; }
            set { Set(ref m_ModifiedBy, value); }
        }

        [DataMember(EmitDefaultValue = false)]
        public DateTime ModifiedDate
        {
            get { return m_ModifiedDate; }
            set { Set(ref m_ModifiedDate, value); }
        }

        [DataMember(EmitDefaultValue = false)]
        public string Notes
        {
            get { return m_Notes; }
            set { Set(ref m_Notes, value); }
        }

        /// <summary>
        /// NPN is an int with no JSON override, so 0 is omitted from both outputs and reading
        /// either output back yields 0 again.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int NPN
        {
            get { return m_NPN; }
            set { Set(ref m_NPN, value); }
        }

        /// <summary>
        /// The physical address members map to JSON names PhysAdr1, PhysAdr2, PhysCity, PhysState
        /// and PhysZip and are always written there; State here is held apart from MailingState.
        /// </summary>
        [DataMember(EmitDefaultValue = false), JsonProperty("PhysAdr1", DefaultValueHandling = DefaultValueHandling.Include)]
        public string Address1
        {
            get { return m_Address1; }
            set { Set(ref m_Address1, value); }
        }

        [DataMember(EmitDefaultValue = false), JsonProperty("PhysAdr2", DefaultValueHandling = DefaultValueHandling.Include)]
        public string Address2
        {
            get { return m_Address2; }
            set { Set(ref m_Address2, value); }
        }

        [DataMember(EmitDefaultValue = false), JsonProperty("PhysCity", DefaultValueHandling = DefaultValueHandling.Include)]
        public string City
        {
            get { return m_City; }
            set { Set(ref m_City, value); }
        }

        [DataMember(EmitDefaultValue = false), JsonProperty("PhysState", DefaultValueHandling = DefaultValueHandling.Include)]
        public string State
        {
            get { return m_State; }
            set { Set(ref m_State, value); }
        }

        [DataMember(EmitDefaultValue = false), JsonProperty("PhysZip", DefaultValueHandling = DefaultValueHandling.Include)]
        public string Zip
        {
            get { return m_Zip; }
            set { Set(ref m_Zip, value); }
        }

        [DataMember(EmitDefaultValue = false)]
        public string PrimaryProduct
        {
            get { return m_PrimaryProduct; }
            set { Set(ref m_PrimaryProduct, value); }
        }

        /// <summary>
        /// Written to JSON as ProspectiveAgtId and always included, so 0 appears explicitly.
        /// </summary>
        [DataMember(EmitDefaultValue = false), JsonProperty("ProspectiveAgtId", DefaultValueHandling = DefaultValueHandling.Include)]
        public int ProspectiveAgenttId
        {
            get { return m_ProspectiveAgenttId; }
            set { Set(ref m_ProspectiveAgenttId, value); }
        }

        /// <summary>
        /// Sales, SecurityLevel, Service, SLXContactId and Suffix keep their property names in JSON
        /// and are left out of both outputs while null.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Sales
        {
            get { return m_Sales; }
            set { Set(ref m_Sales, value); }
        }

        [DataMember(EmitDefaultValue = false)]
        public string SecurityLevel
        {
            get { return m_SecurityLevel; }
            set { Set(ref m_SecurityLevel, value); }
        }

        [DataMember(EmitDefaultValue = false)]
        public string Service
        {
            get { return m_Service; }
            set { Set(ref m_Service, value); }
        }

        [DataMember(EmitDefaultValue = false)]
        public string SLXContactId
        {
            get { return m_SLXContactId; }
            set { Set(ref m_SLXContactId, value); }
        }

        [DataMember(EmitDefaultValue = false)]
        public string Suffix
        {
            get { return m_Suffix; }
            set { Set(ref m_Suffix, value); }
        }

        /// <summary>
        /// TaxIdSSN and TaxIdSSNLastFour are set independently; nothing here derives the last four
        /// from the full value, so any agreement between them comes from the caller. Both are
        /// always written to JSON, under TaxID_SSN and TaxID_SSN_LastFour.
        /// </summary>
        [DataMember(EmitDefaultValue = false), JsonProperty("TaxID_SSN", DefaultValueHandling = DefaultValueHandling.Include)]
        public string TaxIdSSN
        {
            get { return m_TaxIdSSN; }
            set { Set(ref m_TaxIdSSN, value); }
        }

        [DataMember(EmitDefaultValue = false), JsonProperty("TaxID_SSN_LastFour", DefaultValueHandling = DefaultValueHandling.Include)]
        public string TaxIdSSNLastFour
        {
            get { return m_TaxIdSSNLastFour; }
            set { Set(ref m_TaxIdSSNLastFour, value); }
        }

        [DataMember(EmitDefaultValue = false)]
        public string WebAddress
        {
            get { return m_WebAddress; }
            set { Set(ref m_WebAddress, value); }
        }

        /// <summary>
        /// JSON name RewardParticipantID differs from the property only in the case of its last
        /// letter; it is always written, null included.
        /// </summary>
        [DataMember(EmitDefaultValue = false), JsonProperty("RewardParticipantID", DefaultValueHandling = DefaultValueHandling.Include)]
        public string RewardParticipantId
        {
            get { return m_RewardParticipantId; }
            set { Set(ref m_RewardParticipantId, value); }
        }

        /// <summary>
        /// Nullable, so null rather than DateTime.MinValue is the omitted default; a set date is
        /// written in both formats under the property name.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime? RewardsDateRegistered
        {
            get { return m_RewardsDateRegistered; }
            set { Set(ref m_RewardsDateRegistered, value); }
        }

        /// <summary>
        /// Same handling as RewardsDateRegistered: omitted while null, otherwise written as
        /// W9VerificationDate.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime? W9VerificationDate
        {
            get { return m_W9VerificationDate; }
            set { Set(ref m_W9VerificationDate, value); }
        }

        /// <summary>
        /// The only JSON name here starting with a lower-case letter, enrollerId; a null id is
        /// still written as null because of the Include setting.
        /// </summary>
        [DataMember(EmitDefaultValue = false), JsonProperty("enrollerId", DefaultValueHandling = DefaultValueHandling.Include)]
        public long? EnrollerId
        {
            get { return m_EnrollerId; }
            set { Set(ref m_EnrollerId, value); }
        }
    }
}
