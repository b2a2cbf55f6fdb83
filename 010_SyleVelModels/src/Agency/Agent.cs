/*
 * Holds one agency record as a flat set of typed properties that can be filled from an XML
 * element, by runtime serialization, or by JSON and data-contract serializers under the names
 * declared on each property. The internal XML constructor reads one direct child element per
 * property and parses numbers, flags, dates and single characters with the matching TryParse. A
 * missing or unparseable value falls back to the type's default. It then builds the Programs
 * dictionary from a named Collection element. Scalar setters hand their backing field to the base
 * class's Set, while the dictionary properties and CurrentPartnerPlan are assigned directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;
using SyleVel.Extensions;
using Newtonsoft.Json;

namespace SyleVel.Models.Agency
{
    /// <summary>
    /// Each public property carries [DataMember] with no Name, so its data-contract member name is
    /// the C# property name: renaming a property changes that wire name. Its JSON name comes from
    /// JsonProperty where one is given and from the property name otherwise. Both serializers see
    /// the same set of properties, because the class is a DataContract and every property is opted
    /// in.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Agency/")]
    public class Agent : ChangeTrackingRoot
    {
        #region Fields
        /// <summary>
        /// Each field backs exactly one property. Their language defaults are what the object holds
        /// when the XML constructor is skipped or an element is absent: 0 for numbers, false for
        /// flags, null for strings, DateTime.MinValue for dates, and '\0' for chars.
        /// </summary>
        private int m_Id;
        private string m_Description;
        private string m_Grade;
        private int m_ScoreModelId;
        private DateTime m_LegalContractCloseDate;
        private int m_Group;
        private string m_TaxId;
        private string m_Name;
        private string m_status;
        private string m_NameDba;
        private string m_Contact;
        private string m_Address;
        private string m_City;
        private string m_State;
        private string m_Zip;
        private string m_Phone;
        private string m_Fax;
        private DateTime m_AppointmentDate;
        private DateTime m_CancelDate;
        private string m_CancelReason;
        private string m_UWCode;
        private string m_RenewalsUWCode;
        private string m_CheckAttention;
        private string m_CheckAddress;
        private string m_CheckCity;
        private string m_CheckState;
        private string m_CheckZip;
        private string m_StreetAddress;
        private string m_StreetCity;
        private string m_StreetCounty;
        private string m_StreetState;
        private string m_StreetZip;
        private int m_NumberOfProducers;
        private string m_Email;
        private string m_ProjectedVolume;
        private string m_AgencyVolume;
        private string m_AgencyVolumeWC;
        private string m_AgencyVolumeCom;
        private string m_Specialization;
        private string m_KeyAccounts;
        private bool m_SendInvoice;
        private bool m_Bordereau;
        private string m_AgentLogon;
        private string m_AgentPassword;
        private int m_BordereauDays;
        private bool m_MultiState;
        private int m_MarketingRepCode;
        private int m_AffiliationCode;
        private int m_InetSec;
        private int m_SubLimit;
        private string m_PrincetonCode;
        private int m_RenewalAgentId;
        private DateTime m_CancelRenewalDate;
        private bool m_Retail;
        private bool m_StopCommissionCheck;
        private bool m_StopCommissionStatement;
        private int m_EmailNewPolicy;
        private int m_EmailRenewalPolicy;
        private int m_LegalEntity;
        private int m_CommissionType;
        private string m_CommissionLinkFein;
        private bool m_Payout;
        private bool m_MOAuditProgram;
        private int m_TPACode;
        private int m_MailType;
        private bool m_Notifications;
        private string m_ImportSource;
        private int m_ParentAgentId;
        private int m_NPN;
        private bool m_EmailStatements;
        private bool m_CommissionByEFT;
        private bool m_InternalTransfer;
        private string m_PartnerPlan;
        private string m_AgencyPriorityLevel;
        private bool m_AutomatedCallouts;
        private string m_AgencyOutput;
        private string m_CompRater;
        private bool m_Activated;
        private DateTime m_PLClosedDate;
        private char m_AgencyTier;
        private char m_AgencySubTier;
        private float m_Latitude;
        private float m_Longitude;
        private bool m_SuppressPrint;
        private bool m_Wholesale;
        private bool m_MGA;
        private bool m_Agency;
        private bool m_Broker;
        private DateTime m_EndNBQuoteDate;
        private DateTime m_EndRenewalDate;
        private string m_TollFreePhone;
        private string m_Website;
        private bool m_Captive;
        private bool m_BookRoll;
        private string m_Country;
        private string m_GMACIGroupCode;
        private string m_GMACIConsolidatorCode;
        private int m_CaptiveGroupId;
        private DateTime m_CaptiveEffectiveDate;
        private DateTime m_CaptiveExpirationDate;
        private string m_Channel;
        private bool m_CompanionHOProgram;
        private char m_CaptiveType;
        private bool m_OnlinePayCC;
        private bool m_OnlinePayAgentSweep;
        private bool m_OnlinePayECheck;
        private bool m_NonServicingAgent;
        private bool m_ClearsideSystem;
        private string m_WidgetCode;
        private DateTime m_OriginalContractDate;
        private bool m_DualBillingType;
        private DateTime m_LastTieredDate;
        private bool m_DoNotCancel;
        private bool m_ITIN;
        private bool m_FloodProgram;
        private bool m_Warrenty;
        /// <summary>
        /// Unlike the other fields, this one is written by a plain assignment in its property, not
        /// through Set.
        /// </summary>
        private PartnerPlan m_CurrentPartnerPlan;
        private bool m_IsSB;
        private string m_ClaimsEmail;
        private bool m_PSROff;
        private bool m_RAC;
        private string m_LegalName;
        private bool m_ESGBA;
        private bool m_SyleVelPremier;
        private string m_GMACIOfficeGroupCode;
        #endregion

        #region Constructors

        /// <summary>
        /// Leaves every field at its default and every dictionary property null. The XML
        /// constructor chains here before reading anything.
        /// </summary>
        public Agent() { }

        /// <summary>
        /// This (SerializationInfo, StreamingContext) shape is the one runtime serialization calls
        /// for ISerializable types. It reads no fields itself and leaves all restoring to the base
        /// constructor.
        /// </summary>
        protected Agent(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }

        /// <summary>
        /// Maps a serialized agent element onto the properties. Lookups use XElement.Elements with
        /// a plain string, so a name matches only direct children, compared exactly and
        /// case-sensitively, with no XML namespace. A nested or namespaced element with the right
        /// local name is not seen. Each property is read independently from its own element. Aside
        /// from Programs, moving a line changes which step runs first but not which value is
        /// parsed.
        /// </summary>
        internal Agent(XElement xml)
            : this()
        {
            // If the element fails this check, nothing below runs and the object keeps the
            // defaults that the parameterless constructor left, with Programs still null.
            if (xml.IsValidElement())
            {
                // The first matching child's text goes to int.TryParse through ParseBy, and
                // GetValueOrDefault turns a failed parse into 0. For example, "42" gives 42, while
                // "42.0", "" or a missing _ID all give 0. So an Id of 0 cannot tell a real zero
                // apart from no value.
                Id = xml.Elements("_ID").FirstValue().ParseBy<int>(int.TryParse).GetValueOrDefault();
                Group = xml.Elements("_AgtGroup").FirstValue().ParseBy<int>(int.TryParse).GetValueOrDefault();
                // String properties take the text straight from FirstValue with no parsing here.
                // Whether an absent element yields null or an empty string depends on FirstValue.
                TaxId = xml.Elements("_AgtTaxId").FirstValue();
                Name = xml.Elements("_AgtName").FirstValue();
                NameDba = xml.Elements("_AgtNameDba").FirstValue();
                Contact = xml.Elements("_AgtContact").FirstValue();
                Address = xml.Elements("_AgtAdr").FirstValue();
                City = xml.Elements("_AgtCity").FirstValue();
                State = xml.Elements("_AgtState").FirstValue();
                Zip = xml.Elements("_AgtZip").FirstValue();
                Phone = xml.Elements("_AgtPhone").FirstValue();
                Fax = xml.Elements("_AgtFax").FirstValue();
                // Dates go through DateTime.TryParse, which follows the current culture for day
                // and month order. A missing or unreadable date becomes DateTime.MinValue, which
                // then stands for "no date" in place of a null.
                AppointmentDate = xml.Elements("_AgtAppt").FirstValue().ParseBy<DateTime>(DateTime.TryParse).GetValueOrDefault();
                // Same rule as AppointmentDate: a missing _AgtCanc leaves CancelDate at
                // DateTime.MinValue rather than null.
                CancelDate = xml.Elements("_AgtCanc").FirstValue().ParseBy<DateTime>(DateTime.TryParse).GetValueOrDefault();
                CancelReason = xml.Elements("_AgtCancReason").FirstValue();
                UWCode = xml.Elements("_UWCode").FirstValue();
                RenewalsUWCode = xml.Elements("_RenewalsUWCode").FirstValue();
                CheckAddress = xml.Elements("_AgtCkAdr").FirstValue();
                CheckCity = xml.Elements("_AgtCkCity").FirstValue();
                CheckState = xml.Elements("_AgtCkState").FirstValue();
                CheckZip = xml.Elements("_AgtCkZip").FirstValue();
                StreetAddress = xml.Elements("_AgtStreetAdr").FirstValue();
                StreetCity = xml.Elements("_AgtStreetCity").FirstValue();
                StreetCounty = xml.Elements("_AgtStreetCounty").FirstValue();
                StreetState = xml.Elements("_AgtStreetState").FirstValue();
                StreetZip = xml.Elements("_AgtStreetZip").FirstValue();
                Email = xml.Elements("_AgtEmail").FirstValue();
                // int.TryParse accepts only whole numbers in Int32 range, with optional sign and
                // surrounding whitespace. "7" gives 7, "7.5" gives 0, and "007" gives 7, so
                // leading zeros are dropped.
                NumberOfProducers = xml.Elements("_NumProducers").FirstValue().ParseBy<int>(int.TryParse).GetValueOrDefault();
                // bool.TryParse accepts only "True" or "False", in any letter case and with
                // surrounding whitespace. "true" gives true, but "1", "Y" or "yes" fail and give
                // false, the same as a missing element.
                SendInvoice = xml.Elements("_SendInv").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                Bordereau = xml.Elements("_Bordereau").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                AgentLogon = xml.Elements("_AgtLogon").FirstValue();
                // Read like any other string field: the raw text of _AgtPwd is copied in
                // unchanged.
                AgentPassword = xml.Elements("_AgtPwd").FirstValue();
                BordereauDays = xml.Elements("_BordereauDays").FirstValue().ParseBy<int>(int.TryParse).GetValueOrDefault();
                MultiState = xml.Elements("_AgtMultiSt").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                MarketingRepCode = xml.Elements("_AgtMktgRepCode").FirstValue().ParseBy<int>(int.TryParse).GetValueOrDefault();
                AffiliationCode = xml.Elements("_AgtAffiliationCode").FirstValue().ParseBy<int>(int.TryParse).GetValueOrDefault();
                InetSec = xml.Elements("_AgtInetSec").FirstValue().ParseBy<int>(int.TryParse).GetValueOrDefault();
                SubLimit = xml.Elements("_AgtSubLimit").FirstValue().ParseBy<int>(int.TryParse).GetValueOrDefault();
                PrincetonCode = xml.Elements("_PrincetonAgtCode").FirstValue();
                // An absent or non-numeric _RenewalAgtId gives 0, the same as the int default, so
                // 0 also means "not supplied".
                RenewalAgentId = xml.Elements("_RenewalAgtId").FirstValue().ParseBy<int>(int.TryParse).GetValueOrDefault();
                CancelRenewalDate = xml.Elements("_AgtCancRenewal").FirstValue().ParseBy<DateTime>(DateTime.TryParse).GetValueOrDefault();
                Retail = xml.Elements("_Retail").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                StopCommissionCheck = xml.Elements("_StopComsnCk").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                StopCommissionStatement = xml.Elements("_StopComsnStmt").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                EmailNewPolicy = xml.Elements("_EmailNewPolicy").FirstValue().ParseBy<int>(int.TryParse).GetValueOrDefault();
                EmailRenewalPolicy = xml.Elements("_EmailRenewPolicy").FirstValue().ParseBy<int>(int.TryParse).GetValueOrDefault();
                LegalEntity = xml.Elements("_LegalEntity").FirstValue().ParseBy<int>(int.TryParse).GetValueOrDefault();
                CommissionType = xml.Elements("_ComType").FirstValue().ParseBy<int>(int.TryParse).GetValueOrDefault();
                CommissionLinkFein = xml.Elements("_ComsnLinkFein").FirstValue();
                Payout = xml.Elements("_Payo").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                MOAuditProgram = xml.Elements("_MoAuditProg").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                TPACode = xml.Elements("_AgtTpaCode").FirstValue().ParseBy<int>(int.TryParse).GetValueOrDefault();
                MailType = xml.Elements("_AgtMailType").FirstValue().ParseBy<int>(int.TryParse).GetValueOrDefault();
                Notifications = xml.Elements("_AgtNotifications").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                ImportSource = xml.Elements("_ImportSource").FirstValue();
                // Read from "_AgtScoreModelId". The JSON name declared on the property differs in
                // letter case ("AgtScoreModelID"), so the XML and JSON names are not
                // interchangeable.
                ScoreModelId = xml.Elements("_AgtScoreModelId").FirstValue().ParseBy<int>(int.TryParse).GetValueOrDefault();
                ParentAgentId = xml.Elements("_ParentAgtID").FirstValue().ParseBy<int>(int.TryParse).GetValueOrDefault();
                // NPN is an int, so a value above 2147483647, such as "3000000000", fails
                // int.TryParse and is stored as 0. So are values with letters or separators.
                NPN = xml.Elements("_NPN").FirstValue().ParseBy<int>(int.TryParse).GetValueOrDefault();
                // A missing _AgtLegalContractCloseDate yields DateTime.MinValue, as for the other
                // date properties.
                LegalContractCloseDate = xml.Elements("_AgtLegalContractCloseDate").FirstValue().ParseBy<DateTime>(DateTime.TryParse).GetValueOrDefault();
                Description = xml.Elements("_AgtDesc").FirstValue();
                Grade = xml.Elements("_AgtGrade").FirstValue();

                // Picks the first direct Collection child whose Name attribute equals "_Programs".
                // The attribute comparison ignores case, unlike the element-name lookups above, so
                // "_programs" also matches. Any later matching Collection is ignored.
                var programsCollection = xml.Elements("Collection").Where(x => string.Equals(x.AttributeValue("Name"), "_Programs", StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

                // With no such collection, Programs is never assigned and stays null rather than
                // empty. Callers must handle both null and an empty dictionary.
                if (programsCollection != null)
                {
                    // A fresh dictionary replaces whatever Programs held, so only rows from this
                    // element end up in it.
                    Programs = new Dictionary<int, Program>();
                    // Descendants, unlike Elements, walks the whole subtree. A ModelBase element
                    // at any depth under the collection is treated as a row, nested ones included.
                    foreach (var row in programsCollection.Descendants("ModelBase"))
                    {
                        // Rows for which ParseXml returns null are skipped, so a bad row leaves
                        // out one program instead of failing the whole agent.
                        var program = row.ParseXml();
                        if (program != null)
                        {
                            // Keys are the parsed program Id values. Dictionary.Add throws
                            // ArgumentException on a repeated key, so two rows with the same Id
                            // stop the constructor at this point, and the properties after it are
                            // never read.
                            Programs.Add(program.Id, program);
                        }
                    }
                }
                // Reading resumes with scalar elements. Each element read after the Programs block
                // is only reached if that block finished without throwing.
                EmailStatements = xml.Elements("_EmailStatements").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                CommissionByEFT = xml.Elements("_CommByEFT").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                // The element name is read exactly as written here. Any other spelling in the
                // incoming XML will not match and leaves InternalTransfer false.
                InternalTransfer = xml.Elements("_InterneralTransfer").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                // Fills only the string PartnerPlan property. CurrentPartnerPlan, the object-typed
                // property, is not set anywhere in this constructor.
                PartnerPlan = xml.Elements("_PartnerPlan").FirstValue();
                AgencyPriorityLevel = xml.Elements("_AgencyPriorityLevel").FirstValue();
                AutomatedCallouts = xml.Elements("_AutomatedCallouts").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                AgencyOutput = xml.Elements("_AgencyOutput").FirstValue();
                CheckAttention = xml.Elements("_AgtCkAttn").FirstValue();
                CompRater = xml.Elements("_CompRater").FirstValue();
                Activated = xml.Elements("_AgtActivated").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                // The element is "_PLCloseDate", while the property is PLClosedDate. A missing
                // element gives DateTime.MinValue.
                PLClosedDate = xml.Elements("_PLCloseDate").FirstValue().ParseBy<DateTime>(DateTime.TryParse).GetValueOrDefault();
                // char.TryParse succeeds only on a string of exactly one character. "A" gives 'A',
                // but "", "AB" or " A" fail and give '\0'. So the tier fields hold '\0' when the
                // XML carries no usable single letter.
                AgencyTier = xml.Elements("_AgencyTier").FirstValue().ParseBy<char>(char.TryParse).GetValueOrDefault();
                AgencySubTier = xml.Elements("_AgencySubTier").FirstValue().ParseBy<char>(char.TryParse).GetValueOrDefault();
                // float.TryParse uses the current culture's decimal separator, so whether "38.5"
                // reads as 38.5 or fails to 0 depends on that culture. A float keeps about seven
                // significant digits, so more precise coordinates are rounded.
                Latitude = xml.Elements("_AgtLatitude").FirstValue().ParseBy<float>(float.TryParse).GetValueOrDefault();
                Longitude = xml.Elements("_AgtLongitude").FirstValue().ParseBy<float>(float.TryParse).GetValueOrDefault();
                SuppressPrint = xml.Elements("_SuppressPrint").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                Wholesale = xml.Elements("_Wholesale").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                MGA = xml.Elements("_MGA").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                Agency = xml.Elements("_Agency").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                Broker = xml.Elements("_Broker").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                // Both end dates fall back to DateTime.MinValue when absent, like the other dates.
                EndNBQuoteDate = xml.Elements("_EndNBQuote").FirstValue().ParseBy<DateTime>(DateTime.TryParse).GetValueOrDefault();
                EndRenewalDate = xml.Elements("_EndRenewal").FirstValue().ParseBy<DateTime>(DateTime.TryParse).GetValueOrDefault();
                TollFreePhone = xml.Elements("_AgtTollFreePhone").FirstValue();
                Website = xml.Elements("_AgtWebsite").FirstValue();
                Captive = xml.Elements("_AgtCaptive").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                BookRoll = xml.Elements("_AgtBookRoll").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                Country = xml.Elements("_AgtCountry").FirstValue();
                GMACIGroupCode = xml.Elements("_GMACIGroupCode").FirstValue();
                GMACIConsolidatorCode = xml.Elements("_GMACIConsolidatorCode").FirstValue();
                // CaptiveGroupId, CaptiveEffectiveDate and CaptiveExpirationDate are parsed
                // independently, so one failing does not affect the others. A bad expiration date
                // still yields MinValue even when the effective date parsed.
                CaptiveGroupId = xml.Elements("_AgtCaptiveGroupId").FirstValue().ParseBy<int>(int.TryParse).GetValueOrDefault();
                CaptiveEffectiveDate = xml.Elements("_AgtCaptiveEffDate").FirstValue().ParseBy<DateTime>(DateTime.TryParse).GetValueOrDefault();
                CaptiveExpirationDate = xml.Elements("_AgtCaptiveExpDate").FirstValue().ParseBy<DateTime>(DateTime.TryParse).GetValueOrDefault();
                Channel = xml.Elements("_AgtChannel").FirstValue();
                CompanionHOProgram = xml.Elements("_CompanionHOProgram").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                // Same single-character rule as AgencyTier: anything other than one character
                // leaves CaptiveType as '\0'.
                CaptiveType = xml.Elements("_AgtCaptiveType").FirstValue().ParseBy<char>(char.TryParse).GetValueOrDefault();
                OnlinePayCC = xml.Elements("_OnlinePayCC").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                OnlinePayAgentSweep = xml.Elements("_OnlinePayAgtSweep").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                OnlinePayECheck = xml.Elements("_OnlinePayEcheck").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                NonServicingAgent = xml.Elements("_NonServicingAgent").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                ClearsideSystem = xml.Elements("_ClearsideSystem").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                WidgetCode = xml.Elements("_WidgetCode").FirstValue();
                OriginalContractDate = xml.Elements("_OriginalContractDate").FirstValue().ParseBy<DateTime>(DateTime.TryParse).GetValueOrDefault();
                // The XML element names for DualBillingType, ITIN and FloodProgram carry a "bln"
                // prefix, and so do their JSON names.
                DualBillingType = xml.Elements("_blnDualBillingType").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                LastTieredDate = xml.Elements("_LastTieredDate").FirstValue().ParseBy<DateTime>(DateTime.TryParse).GetValueOrDefault();
                DoNotCancel = xml.Elements("_DoNotCancel").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                ITIN = xml.Elements("_blnITIN").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                FloodProgram = xml.Elements("_blnFloodProgram").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                IsSB = xml.Elements("_IsSB").FirstValue().ParseBy<bool>(bool.TryParse).GetValueOrDefault();
                // Last element read. Status, ProjectedVolume, AgencyVolume, AgencyVolumeWC,
                // AgencyVolumeCom, Specialization, KeyAccounts, Warrenty, PSROff, RAC, LegalName,
                // ESGBA, SyleVelPremier, GMACIOfficeGroupCode, CurrentPartnerPlan and the
                // dictionaries other than Programs are never touched. They keep their defaults on
                // an agent built from XML.
                ClaimsEmail = xml.Elements("_ClaimsEmail").FirstValue();
            }
        }

        #endregion

        /// <summary>
        /// There is no JsonProperty here, so the JSON name is "Id", while the XML constructor reads
        /// it from "_ID".
        /// </summary>
        [DataMember]
        public int Id
        {
            get { return m_Id; }
            // Every scalar setter in this class passes its backing field by reference to the base
            // class's Set, with true as the third argument, instead of assigning the field itself.
            // A new scalar property should follow the same pattern to behave like its neighbours.
            set { Set(ref m_Id, value, true); }
        }

        /// <summary>
        /// JsonProperty fixes the JSON wire name independently of the C# name. Renaming Description
        /// keeps "AgtDesc" in JSON but changes the data-contract member name.
        /// </summary>
        [DataMember]
        [JsonProperty("AgtDesc")]
        public string Description
        {
            get { return m_Description; }
            set { Set(ref m_Description, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtGrade")]
        public string Grade
        {
            get { return m_Grade; }
            set { Set(ref m_Grade, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtScoreModelID")]
        public int ScoreModelId
        {
            get { return m_ScoreModelId; }
            set { Set(ref m_ScoreModelId, value, true); }
        }

        /// <summary>
        /// DateTime is a non-nullable struct, so "no date" appears as DateTime.MinValue rather than
        /// null, both after XML parsing and on a new instance.
        /// </summary>
        [DataMember]
        [JsonProperty("AgtLegalContractCloseDate")]
        public DateTime LegalContractCloseDate
        {
            get { return m_LegalContractCloseDate; }
            set { Set(ref m_LegalContractCloseDate, value, true); }
        }

        /// <summary>
        /// This and the other dictionary properties are plain auto-properties outside Set. They
        /// start null, and the XML constructor never fills them. Only Programs is ever built from
        /// XML.
        /// </summary>
        [DataMember]
        [JsonProperty("AgtEO")]
        public Dictionary<int, EO> AgentEO { get; set; }

        [DataMember]
        [JsonProperty("AgtLicenses")]
        public Dictionary<int, License> Licenses { get; set; }

        [DataMember]
        [JsonProperty("AgtMiscellaneous")]
        public Dictionary<int, Miscellaneous> Miscellaneous { get; set; }

        [DataMember]
        [JsonProperty("AgtContacts")]
        public Dictionary<int, Contact> Contacts { get; set; }

        [DataMember]
        [JsonProperty("AgtGroup")]
        public int Group
        {
            get { return m_Group; }
            set { Set(ref m_Group, value, true); }
        }

        /// <summary>
        /// With no JsonProperty, TaxId is exchanged in JSON as "TaxId", whereas the XML source
        /// element is "_AgtTaxId".
        /// </summary>
        [DataMember]
        public string TaxId
        {
            get { return m_TaxId; }
            set { Set(ref m_TaxId, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtName")]
        public string Name
        {
            get { return m_Name; }
            set { Set(ref m_Name, value, true); }
        }

        /// <summary>
        /// The JSON name "PLAgencyStatus" differs from the property name. No XML element feeds this
        /// property, so it is null after XML construction.
        /// </summary>
        [DataMember]
        [JsonProperty("PLAgencyStatus")]
        public string Status
        {
            get { return m_status; }
            set { Set(ref m_status, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtNameDba")]
        public string NameDba
        {
            get { return m_NameDba; }
            set { Set(ref m_NameDba, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtContact")]
        public string Contact
        {
            get { return m_Contact; }
            set { Set(ref m_Contact, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtAdr")]
        public string Address
        {
            get { return m_Address; }
            set { Set(ref m_Address, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtCity")]
        public string City
        {
            get { return m_City; }
            set { Set(ref m_City, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtState")]
        public string State
        {
            get { return m_State; }
            set { Set(ref m_State, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtZip")]
        public string Zip
        {
            get { return m_Zip; }
            set { Set(ref m_Zip, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtPhone")]
        public string Phone
        {
            get { return m_Phone; }
            set { Set(ref m_Phone, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtFax")]
        public string Fax
        {
            get { return m_Fax; }
            set { Set(ref m_Fax, value, true); }
        }

        /// <summary>
        /// Read from "_AgtAppt". An unparseable value gives DateTime.MinValue.
        /// </summary>
        [DataMember]
        [JsonProperty("AgtAppt")]
        public DateTime AppointmentDate
        {
            get { return m_AppointmentDate; }
            set { Set(ref m_AppointmentDate, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtCanc")]
        public DateTime CancelDate
        {
            get { return m_CancelDate; }
            set { Set(ref m_CancelDate, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtCancReason")]
        public string CancelReason
        {
            get { return m_CancelReason; }
            set { Set(ref m_CancelReason, value, true); }
        }

        /// <summary>
        /// There is no JsonProperty, so JSON uses "UWCode", while the XML source element is
        /// "_UWCode".
        /// </summary>
        [DataMember]
        public string UWCode
        {
            get { return m_UWCode; }
            set { Set(ref m_UWCode, value, true); }
        }

        [DataMember]
        public string RenewalsUWCode
        {
            get { return m_RenewalsUWCode; }
            set { Set(ref m_RenewalsUWCode, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtCkAttn")]
        public string CheckAttention
        {
            get { return m_CheckAttention; }
            set { Set(ref m_CheckAttention, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtCkAdr")]
        public string CheckAddress
        {
            get { return m_CheckAddress; }
            set { Set(ref m_CheckAddress, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtCkCity")]
        public string CheckCity
        {
            get { return m_CheckCity; }
            set { Set(ref m_CheckCity, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtCkState")]
        public string CheckState
        {
            get { return m_CheckState; }
            set { Set(ref m_CheckState, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtCkZip")]
        public string CheckZip
        {
            get { return m_CheckZip; }
            set { Set(ref m_CheckZip, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtStreetAdr")]
        public string StreetAddress
        {
            get { return m_StreetAddress; }
            set { Set(ref m_StreetAddress, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtStreetCity")]
        public string StreetCity
        {
            get { return m_StreetCity; }
            set { Set(ref m_StreetCity, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtStreetCounty")]
        public string StreetCounty
        {
            get { return m_StreetCounty; }
            set { Set(ref m_StreetCounty, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtStreetState")]
        public string StreetState
        {
            get { return m_StreetState; }
            set { Set(ref m_StreetState, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtStreetZip")]
        public string StreetZip
        {
            get { return m_StreetZip; }
            set { Set(ref m_StreetZip, value, true); }
        }

        [DataMember]
        [JsonProperty("NumProducers")]
        public int NumberOfProducers
        {
            get { return m_NumberOfProducers; }
            set { Set(ref m_NumberOfProducers, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtEmail")]
        public string Email
        {
            get { return m_Email; }
            set { Set(ref m_Email, value, true); }
        }

        /// <summary>
        /// This and the next five string properties, through KeyAccounts, are never read from XML.
        /// They stay null unless set by a serializer or a caller.
        /// </summary>
        [DataMember]
        public string ProjectedVolume
        {
            get { return m_ProjectedVolume; }
            set { Set(ref m_ProjectedVolume, value, true); }
        }

        [DataMember]
        public string AgencyVolume
        {
            get { return m_AgencyVolume; }
            set { Set(ref m_AgencyVolume, value, true); }
        }

        [DataMember]
        public string AgencyVolumeWC
        {
            get { return m_AgencyVolumeWC; }
            set { Set(ref m_AgencyVolumeWC, value, true); }
        }

        [DataMember]
        public string AgencyVolumeCom
        {
            get { return m_AgencyVolumeCom; }
            set { Set(ref m_AgencyVolumeCom, value, true); }
        }

        [DataMember]
        public string Specialization
        {
            get { return m_Specialization; }
            set { Set(ref m_Specialization, value, true); }
        }

        [DataMember]
        public string KeyAccounts
        {
            get { return m_KeyAccounts; }
            set { Set(ref m_KeyAccounts, value, true); }
        }

        /// <summary>
        /// Read from "_SendInv" with bool.TryParse, so only "true" or "false" text sets it. Any
        /// other text or a missing element leaves it false.
        /// </summary>
        [DataMember]
        [JsonProperty("SendInv")]
        public bool SendInvoice
        {
            get { return m_SendInvoice; }
            set { Set(ref m_SendInvoice, value, true); }
        }

        [DataMember]
        public bool Bordereau
        {
            get { return m_Bordereau; }
            set { Set(ref m_Bordereau, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtLogon")]
        public string AgentLogon
        {
            get { return m_AgentLogon; }
            set { Set(ref m_AgentLogon, value, true); }
        }

        /// <summary>
        /// Serialized under "AgtPwd" by JSON and as "AgentPassword" by the data-contract
        /// serializer, like every other DataMember property.
        /// </summary>
        [DataMember]
        [JsonProperty("AgtPwd")]
        public string AgentPassword
        {
            get { return m_AgentPassword; }
            set { Set(ref m_AgentPassword, value, true); }
        }

        /// <summary>
        /// An int day count parsed from "_BordereauDays". Non-numeric text gives 0.
        /// </summary>
        [DataMember]
        public int BordereauDays
        {
            get { return m_BordereauDays; }
            set { Set(ref m_BordereauDays, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtMultiSt")]
        public bool MultiState
        {
            get { return m_MultiState; }
            set { Set(ref m_MultiState, value, true); }
        }

        /// <summary>
        /// Code properties such as MarketingRepCode, AffiliationCode, TPACode and MailType are
        /// plain ints. 0 is both their default and the value after a failed parse.
        /// </summary>
        [DataMember]
        [JsonProperty("AgtMktgRepCode")]
        public int MarketingRepCode
        {
            get { return m_MarketingRepCode; }
            set { Set(ref m_MarketingRepCode, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtAffiliationCode")]
        public int AffiliationCode
        {
            get { return m_AffiliationCode; }
            set { Set(ref m_AffiliationCode, value, true); }
        }

        [DataMember]
        public int InetSec
        {
            get { return m_InetSec; }
            set { Set(ref m_InetSec, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtSubLimit")]
        public int SubLimit
        {
            get { return m_SubLimit; }
            set { Set(ref m_SubLimit, value, true); }
        }

        [DataMember]
        [JsonProperty("PrincetonAgtCode")]
        public string PrincetonCode
        {
            get { return m_PrincetonCode; }
            set { Set(ref m_PrincetonCode, value, true); }
        }

        [DataMember]
        [JsonProperty("RenewalAgtId")]
        public int RenewalAgentId
        {
            get { return m_RenewalAgentId; }
            set { Set(ref m_RenewalAgentId, value, true); }
        }

        /// <summary>
        /// Parsed from "_AgtCancRenewal". A missing element gives DateTime.MinValue.
        /// </summary>
        [DataMember]
        [JsonProperty("AgtCancRenewal")]
        public DateTime CancelRenewalDate
        {
            get { return m_CancelRenewalDate; }
            set { Set(ref m_CancelRenewalDate, value, true); }
        }

        [DataMember]
        public bool Retail
        {
            get { return m_Retail; }
            set { Set(ref m_Retail, value, true); }
        }

        [DataMember]
        [JsonProperty("StopComsnCk")]
        public bool StopCommissionCheck
        {
            get { return m_StopCommissionCheck; }
            set { Set(ref m_StopCommissionCheck, value, true); }
        }

        [DataMember]
        [JsonProperty("StopComsnStmt")]
        public bool StopCommissionStatement
        {
            get { return m_StopCommissionStatement; }
            set { Set(ref m_StopCommissionStatement, value, true); }
        }

        /// <summary>
        /// EmailNewPolicy and EmailRenewalPolicy are ints, not flags, so "true" in XML fails
        /// int.TryParse and gives 0.
        /// </summary>
        [DataMember]
        public int EmailNewPolicy
        {
            get { return m_EmailNewPolicy; }
            set { Set(ref m_EmailNewPolicy, value, true); }
        }

        [DataMember]
        [JsonProperty("EmailRenewPolicy")]
        public int EmailRenewalPolicy
        {
            get { return m_EmailRenewalPolicy; }
            set { Set(ref m_EmailRenewalPolicy, value, true); }
        }

        [DataMember]
        public int LegalEntity
        {
            get { return m_LegalEntity; }
            set { Set(ref m_LegalEntity, value, true); }
        }

        [DataMember]
        [JsonProperty("ComType")]
        public int CommissionType
        {
            get { return m_CommissionType; }
            set { Set(ref m_CommissionType, value, true); }
        }

        [DataMember]
        [JsonProperty("ComsnLinkFein")]
        public string CommissionLinkFein
        {
            get { return m_CommissionLinkFein; }
            set { Set(ref m_CommissionLinkFein, value, true); }
        }

        [DataMember]
        [JsonProperty("Payo")]
        public bool Payout
        {
            get { return m_Payout; }
            set { Set(ref m_Payout, value, true); }
        }

        [DataMember]
        [JsonProperty("MoAuditProg")]
        public bool MOAuditProgram
        {
            get { return m_MOAuditProgram; }
            set { Set(ref m_MOAuditProgram, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtTpaCode")]
        public int TPACode
        {
            get { return m_TPACode; }
            set { Set(ref m_TPACode, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtMailType")]
        public int MailType
        {
            get { return m_MailType; }
            set { Set(ref m_MailType, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtNotifications")]
        public bool Notifications
        {
            get { return m_Notifications; }
            set { Set(ref m_Notifications, value, true); }
        }

        [DataMember]
        public string ImportSource
        {
            get { return m_ImportSource; }
            set { Set(ref m_ImportSource, value, true); }
        }

        /// <summary>
        /// A missing or non-numeric "_ParentAgtID" gives 0.
        /// </summary>
        [DataMember]
        [JsonProperty("ParentAgtID")]
        public int ParentAgentId
        {
            get { return m_ParentAgentId; }
            set { Set(ref m_ParentAgentId, value, true); }
        }

        /// <summary>
        /// The only dictionary the XML constructor fills, keyed by each program's Id. It is null
        /// when the XML has no "_Programs" collection. With no JsonProperty, its JSON name is
        /// "Programs".
        /// </summary>
        [DataMember]
        public Dictionary<int, Program> Programs { get; set; }

        /// <summary>
        /// Like the other dictionaries, this one starts null and has no XML source.
        /// </summary>
        [DataMember]
        [JsonProperty("AgtContracts")]
        public Dictionary<int, Contract> Contracts { get; set; }

        [DataMember]
        public int NPN
        {
            get { return m_NPN; }
            set { Set(ref m_NPN, value, true); }
        }

        [DataMember]
        public bool EmailStatements
        {
            get { return m_EmailStatements; }
            set { Set(ref m_EmailStatements, value, true); }
        }

        [DataMember]
        [JsonProperty("CommByEFT")]
        public bool CommissionByEFT
        {
            get { return m_CommissionByEFT; }
            set { Set(ref m_CommissionByEFT, value, true); }
        }

        [DataMember]
        public bool InternalTransfer
        {
            get { return m_InternalTransfer; }
            set { Set(ref m_InternalTransfer, value, true); }
        }

        /// <summary>
        /// Holds the raw "_PartnerPlan" text. It is separate from CurrentPartnerPlan, and no code
        /// in this class keeps the two in step.
        /// </summary>
        [DataMember]
        public string PartnerPlan
        {
            get { return m_PartnerPlan; }
            set { Set(ref m_PartnerPlan, value, true); }
        }

        [DataMember]
        public string AgencyPriorityLevel
        {
            get { return m_AgencyPriorityLevel; }
            set { Set(ref m_AgencyPriorityLevel, value, true); }
        }

        [DataMember]
        public bool AutomatedCallouts
        {
            get { return m_AutomatedCallouts; }
            set { Set(ref m_AutomatedCallouts, value, true); }
        }

        [DataMember]
        public string AgencyOutput
        {
            get { return m_AgencyOutput; }
            set { Set(ref m_AgencyOutput, value, true); }
        }

        [DataMember]
        public string CompRater
        {
            get { return m_CompRater; }
            set { Set(ref m_CompRater, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtActivated")]
        public bool Activated
        {
            get { return m_Activated; }
            set { Set(ref m_Activated, value, true); }
        }

        [DataMember]
        public DateTime PLClosedDate
        {
            get { return m_PLClosedDate; }
            set { Set(ref m_PLClosedDate, value, true); }
        }

        /// <summary>
        /// A single char that is '\0' when unset. A change to a longer code would need a string
        /// type, because char.TryParse in the XML constructor rejects anything longer than one
        /// character.
        /// </summary>
        [DataMember]
        public char AgencyTier
        {
            get { return m_AgencyTier; }
            set { Set(ref m_AgencyTier, value, true); }
        }

        [DataMember]
        public char AgencySubTier
        {
            get { return m_AgencySubTier; }
            set { Set(ref m_AgencySubTier, value, true); }
        }

        /// <summary>
        /// Stored as float. See the XML constructor for the culture-dependent parsing of
        /// "_AgtLatitude".
        /// </summary>
        [DataMember]
        [JsonProperty("AgtLatitude")]
        public float Latitude
        {
            get { return m_Latitude; }
            set { Set(ref m_Latitude, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtLongitude")]
        public float Longitude
        {
            get { return m_Longitude; }
            set { Set(ref m_Longitude, value, true); }
        }

        [DataMember]
        public bool SuppressPrint
        {
            get { return m_SuppressPrint; }
            set { Set(ref m_SuppressPrint, value, true); }
        }

        [DataMember]
        public bool Wholesale
        {
            get { return m_Wholesale; }
            set { Set(ref m_Wholesale, value, true); }
        }

        [DataMember]
        public bool MGA
        {
            get { return m_MGA; }
            set { Set(ref m_MGA, value, true); }
        }

        [DataMember]
        public bool Agency
        {
            get { return m_Agency; }
            set { Set(ref m_Agency, value, true); }
        }

        [DataMember]
        public bool Broker
        {
            get { return m_Broker; }
            set { Set(ref m_Broker, value, true); }
        }

        [DataMember]
        [JsonProperty("EndNBQuote")]
        public DateTime EndNBQuoteDate
        {
            get { return m_EndNBQuoteDate; }
            set { Set(ref m_EndNBQuoteDate, value, true); }
        }

        [DataMember]
        [JsonProperty("EndRenewal")]
        public DateTime EndRenewalDate
        {
            get { return m_EndRenewalDate; }
            set { Set(ref m_EndRenewalDate, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtTollFreePhone")]
        public string TollFreePhone
        {
            get { return m_TollFreePhone; }
            set { Set(ref m_TollFreePhone, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtWebsite")]
        public string Website
        {
            get { return m_Website; }
            set { Set(ref m_Website, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtCaptive")]
        public bool Captive
        {
            get { return m_Captive; }
            set { Set(ref m_Captive, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtBookRoll")]
        public bool BookRoll
        {
            get { return m_BookRoll; }
            set { Set(ref m_BookRoll, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtCountry")]
        public string Country
        {
            get { return m_Country; }
            set { Set(ref m_Country, value, true); }
        }

        [DataMember]
        public string GMACIGroupCode
        {
            get { return m_GMACIGroupCode; }
            set { Set(ref m_GMACIGroupCode, value, true); }
        }

        [DataMember]
        public string GMACIConsolidatorCode
        {
            get { return m_GMACIConsolidatorCode; }
            set { Set(ref m_GMACIConsolidatorCode, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtCaptiveGroupId")]
        public int CaptiveGroupId
        {
            get { return m_CaptiveGroupId; }
            set { Set(ref m_CaptiveGroupId, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtCaptiveEffDate")]
        public DateTime CaptiveEffectiveDate
        {
            get { return m_CaptiveEffectiveDate; }
            set { Set(ref m_CaptiveEffectiveDate, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtCaptiveExpDate")]
        public DateTime CaptiveExpirationDate
        {
            get { return m_CaptiveExpirationDate; }
            set { Set(ref m_CaptiveExpirationDate, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtChannel")]
        public string Channel
        {
            get { return m_Channel; }
            set { Set(ref m_Channel, value, true); }
        }

        [DataMember]
        public bool CompanionHOProgram
        {
            get { return m_CompanionHOProgram; }
            set { Set(ref m_CompanionHOProgram, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtCaptiveType")]
        public char CaptiveType
        {
            get { return m_CaptiveType; }
            set { Set(ref m_CaptiveType, value, true); }
        }

        [DataMember]
        public bool OnlinePayCC
        {
            get { return m_OnlinePayCC; }
            set { Set(ref m_OnlinePayCC, value, true); }
        }

        [DataMember]
        [JsonProperty("OnlinePayAgtSweep")]
        public bool OnlinePayAgentSweep
        {
            get { return m_OnlinePayAgentSweep; }
            set { Set(ref m_OnlinePayAgentSweep, value, true); }
        }

        [DataMember]
        public bool OnlinePayECheck
        {
            get { return m_OnlinePayECheck; }
            set { Set(ref m_OnlinePayECheck, value, true); }
        }

        [DataMember]
        public bool NonServicingAgent
        {
            get { return m_NonServicingAgent; }
            set { Set(ref m_NonServicingAgent, value, true); }
        }

        [DataMember]
        public bool ClearsideSystem
        {
            get { return m_ClearsideSystem; }
            set { Set(ref m_ClearsideSystem, value, true); }
        }

        [DataMember]
        public string WidgetCode
        {
            get { return m_WidgetCode; }
            set { Set(ref m_WidgetCode, value, true); }
        }

        [DataMember]
        public DateTime OriginalContractDate
        {
            get { return m_OriginalContractDate; }
            set { Set(ref m_OriginalContractDate, value, true); }
        }

        /// <summary>
        /// Bound to "blnDualBillingType" in JSON and "_blnDualBillingType" in XML.
        /// </summary>
        [DataMember]
        [JsonProperty("blnDualBillingType")]
        public bool DualBillingType
        {
            get { return m_DualBillingType; }
            set { Set(ref m_DualBillingType, value, true); }
        }

        [DataMember]
        public DateTime LastTieredDate
        {
            get { return m_LastTieredDate; }
            set { Set(ref m_LastTieredDate, value, true); }
        }

        [DataMember]
        public bool DoNotCancel
        {
            get { return m_DoNotCancel; }
            set { Set(ref m_DoNotCancel, value, true); }
        }

        [DataMember]
        [JsonProperty("blnITIN")]
        public bool ITIN
        {
            get { return m_ITIN; }
            set { Set(ref m_ITIN, value, true); }
        }

        [DataMember]
        [JsonProperty("blnFloodProgram")]
        public bool FloodProgram
        {
            get { return m_FloodProgram; }
            set { Set(ref m_FloodProgram, value, true); }
        }

        /// <summary>
        /// Never read by the XML constructor, so it is false on an agent built from XML. Its JSON
        /// name is "blnWarranty".
        /// </summary>
        [DataMember]
        [JsonProperty("blnWarranty")]
        public bool Warrenty
        {
            get { return m_Warrenty; }
            set { Set(ref m_Warrenty, value, true); }
        }

        [DataMember]
        [JsonProperty("PartnerPlanCurrent")]
        public PartnerPlan CurrentPartnerPlan { get { return m_CurrentPartnerPlan; } set { m_CurrentPartnerPlan = value; } }

        [DataMember]
        public bool IsSB
        {
            get { return m_IsSB; }
            set { Set(ref m_IsSB, value, true); }
        }

        [DataMember]
        public string ClaimsEmail
        {
            get { return m_ClaimsEmail; }
            set { Set(ref m_ClaimsEmail, value, true); }
        }

        /// <summary>
        /// PSROff, RAC, LegalName, ESGBA, SyleVelPremier and GMACIOfficeGroupCode have no XML
        /// source. They come only from serializers or callers.
        /// </summary>
        [DataMember]
        [JsonProperty("blnPSROff")]
        public bool PSROff
        {
            get { return m_PSROff; }
            set { Set(ref m_PSROff, value, true); }
        }

        [DataMember]
        [JsonProperty("blnRAC")]
        public bool RAC
        {
            get { return m_RAC; }
            set { Set(ref m_RAC, value, true); }
        }

        [DataMember]
        [JsonProperty("AgtLegalName")]
        public string LegalName
        {
            get { return m_LegalName; }
            set { Set(ref m_LegalName, value, true); }
        }

        [DataMember]
        [JsonProperty("blnESGBA")]
        public bool ESGBA
        {
            get { return m_ESGBA; }
            set { Set(ref m_ESGBA, value, true); }
        }

        [DataMember]
        [JsonProperty("blnSyleVelPremier")]
        public bool SyleVelPremier
        {
            get { return m_SyleVelPremier; }
            set { Set(ref m_SyleVelPremier, value, true); }
        }

        /// <summary>
        /// Only GMACIGroupCode and GMACIConsolidatorCode are read from XML. This office-level code
        /// stays null on an agent built from XML.
        /// </summary>
        [DataMember]
        public string GMACIOfficeGroupCode
        {
            get { return m_GMACIOfficeGroupCode; }
            set { Set(ref m_GMACIOfficeGroupCode, value, true); }
        }
    }
}
