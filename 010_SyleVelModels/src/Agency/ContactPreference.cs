/*
 * Holds one agent's contact and communication settings as a flat serializable record. It has
 * nullable flags for allowed channels and self-service features, primary and backup emails and
 * contact ids for several notice kinds, and locator, routing, priority and private-label values
 * repeated for the CV, MC and PPA prefixes. It also has web sales settings. Each property reads
 * its private field and writes it only through the inherited Set, passing the field by reference
 * with true, so any work on assignment lives in the base class. Each DataMember sets
 * EmitDefaultValue to false, so DataContractSerializer omits members still at their type default.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace SyleVel.Models.Agency {
	/// <summary>
	/// The contract namespace becomes the XML namespace of serialized instances, so data written
	/// under one namespace is not matched when read under another; Serializable lets the runtime
	/// formatters handle the type as well.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://SyleVel.Models/Agency/")]
	public class ContactPreference : ChangeTrackingRoot {
		/// <summary>
		/// Leaves every field at its default (numbers 0, strings and nullables null, the effective
		/// date DateTime.MinValue), so a fresh instance written by DataContractSerializer contains
		/// none of these members.
		/// </summary>
		public ContactPreference() { }
		/// <summary>
		/// Used during deserialization through the serialization runtime; it hands the data to the
		/// base constructor and sets no field of this class in its own body.
		/// </summary>
		protected ContactPreference(SerializationInfo info, StreamingContext context) : base(info, context) { }

		#region Properties

		/// <summary>
		/// AgentId is a plain int, so 0 is both its starting value and its default: with
		/// EmitDefaultValue false and DefaultValueHandling.Ignore, an id of 0 is dropped from both
		/// DataContract and Json output, while 12 is written under the Json name AgtId.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[JsonProperty("AgtId", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public int AgentId {
			get { return m_agentId; }
			// Assignment goes through the base Set rather than writing the field directly, with
			// the field passed by ref so Set can update it; the getter just returns the field, so
			// callers see whatever Set stored there.
			set { Set(ref m_agentId, value, true); }
		}
		private int m_agentId;

		/// <summary>
		/// The email strings default to null, so only null is omitted when serializing; an empty
		/// string is not the default and is still written. No format check is made here on the
		/// text.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[JsonProperty("AgyAlertsBackupEmail", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public string AgencyAlertsBackupEmail {
			get { return m_agencyAlertsBackupEmail; }
			set { Set(ref m_agencyAlertsBackupEmail, value, true); }
		}
		private string m_agencyAlertsBackupEmail;

		[DataMember(EmitDefaultValue = false)]
		[JsonProperty("AgyAlertsPrimaryEmail", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public string AgencyAlertsPrimaryEmail {
			get { return m_agencyAlertsPrimaryEmail; }
			set { Set(ref m_agencyAlertsPrimaryEmail, value, true); }
		}
		private string m_agencyAlertsPrimaryEmail;

		[DataMember(EmitDefaultValue = false)]
		[JsonProperty("AgyTodosBackupEmail", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public string AgencyTodosBackupEmail {
			get { return m_agencyTodosBackupEmail; }
			set { Set(ref m_agencyTodosBackupEmail, value, true); }
		}
		private string m_agencyTodosBackupEmail;

		[DataMember(EmitDefaultValue = false)]
		[JsonProperty("AgyTodosPrimaryEmail", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public string AgencyTodosPrimaryEmail {
			get { return m_agencyTodosPrimaryEmail; }
			set { Set(ref m_agencyTodosPrimaryEmail, value, true); }
		}
		private string m_agencyTodosPrimaryEmail;

		/// <summary>
		/// Nullable flags have three states: null is omitted from output, while an explicit false
		/// differs from the default and is written, so a reader can tell an unset flag from an
		/// explicit false.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[JsonProperty("Allow_eSignature", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public bool? AllowESignature {
			get { return m_allowESignature; }
			set { Set(ref m_allowESignature, value, true); }
		}
		private bool? m_allowESignature;

		/// <summary>
		/// Members without JsonProperty, like this one, get no short Json name here, so their Json
		/// name comes from the property name and the serializer's naming settings.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public bool? AllowCallCenterSelfService {
			get { return m_allowCallCenterSelfService; }
			set { Set(ref m_allowCallCenterSelfService, value, true); }
		}
		private bool? m_allowCallCenterSelfService;
		
		[DataMember(EmitDefaultValue = false)]
		public bool? AllowClickToCall {
			get { return m_allowClickToCall; }
			set { Set(ref m_allowClickToCall, value, true); }
		}
		private bool? m_allowClickToCall;

		[DataMember(EmitDefaultValue = false)]
		public bool? AllowClickToChat {
			get { return m_allowClickToChat; }
			set { Set(ref m_allowClickToChat, value, true); }
		}
		private bool? m_allowClickToChat;

		[DataMember(EmitDefaultValue = false)]
		public bool? AllowEMails {
			get { return m_allowEMails; }
			set { Set(ref m_allowEMails, value, true); }
		}
		private bool? m_allowEMails;

		[DataMember(EmitDefaultValue = false)]
		[JsonProperty("AllowEndmtSelfService", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public bool? AllowEndorsementSelfService {
			get { return m_allowEndorsementSelfService; }
			set { Set(ref m_allowEndorsementSelfService, value, true); }
		}
		private bool? m_allowEndorsementSelfService;

		[DataMember(EmitDefaultValue = false)]
		public bool? AllowFaxes {
			get { return m_allowFaxes; }
			set { Set(ref m_allowFaxes, value, true); }
		}
		private bool? m_allowFaxes;

		[DataMember(EmitDefaultValue = false)]
		public bool? AllowIndustryInfo {
			get { return m_allowIndustryInfo; }
			set { Set(ref m_allowIndustryInfo, value, true); }
		}
		private bool? m_allowIndustryInfo;

		[DataMember(EmitDefaultValue = false)]
		public bool? AllowPressReleases {
			get { return m_allowPressReleases; }
			set { Set(ref m_allowPressReleases, value, true); }
		}
		private bool? m_allowPressReleases;

		[DataMember(EmitDefaultValue = false)]
		[JsonProperty("AllowProdLevelComm", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public bool? AllowProductLevelCommission {
			get { return m_allowProductLevelCommission; }
			set { Set(ref m_allowProductLevelCommission, value, true); }
		}
		private bool? m_allowProductLevelCommission;

		[DataMember(EmitDefaultValue = false)]
		[JsonProperty("AllowReinstSelfService", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public bool? AllowReinstateSelfService {
			get { return m_allowReinstateSelfService; }
			set { Set(ref m_allowReinstateSelfService, value, true); }
		}
		private bool? m_allowReinstateSelfService;

		[DataMember(EmitDefaultValue = false)]
		public bool? AllowWebReferrals {
			get { return m_allowWebReferrals; }
			set { Set(ref m_allowWebReferrals, value, true); }
		}
		private bool? m_allowWebReferrals;

		[DataMember(EmitDefaultValue = false)]
		public bool? AllowWebSelfService {
			get { return m_allowWebSelfService; }
			set { Set(ref m_allowWebSelfService, value, true); }
		}
		private bool? m_allowWebSelfService;

		/// <summary>
		/// Contact ids are int?, so only null is left out; an id of 0 is not the default for int?
		/// and is written.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public int? BillingBackupContactId {
			get { return m_billingBackupContactId; }
			set { Set(ref m_billingBackupContactId, value, true); }
		}
		private int? m_billingBackupContactId;

		[DataMember(EmitDefaultValue = false)]
		public int? BillingPrimaryContactId {
			get { return m_billingPrimaryContactId; }
			set { Set(ref m_billingPrimaryContactId, value, true); }
		}
		private int? m_billingPrimaryContactId;

		[DataMember(EmitDefaultValue = false)]
		public string ClaimsBackupEmail {
			get { return m_claimsBackupEmail; }
			set { Set(ref m_claimsBackupEmail, value, true); }
		}
		private string m_claimsBackupEmail;

		[DataMember(EmitDefaultValue = false)]
		public int? ClaimsInfoBackupContactId {
			get { return m_claimsInfoBackupContactId; }
			set { Set(ref m_claimsInfoBackupContactId, value, true); }
		}
		private int? m_claimsInfoBackupContactId;

		[DataMember(EmitDefaultValue = false)]
		public int? ClaimsInfoPrimaryContactId {
			get { return m_claimsInfoPrimaryContactId; }
			set { Set(ref m_claimsInfoPrimaryContactId, value, true); }
		}
		private int? m_claimsInfoPrimaryContactId;

		[DataMember(EmitDefaultValue = false)]
		public string ClaimsPrimaryEmail {
			get { return m_claimsPrimaryEmail; }
			set { Set(ref m_claimsPrimaryEmail, value, true); }
		}
		private string m_claimsPrimaryEmail;

		/// <summary>
		/// Stored as free text under the short Json name CommPref; nothing here limits it to a
		/// fixed set of values.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[JsonProperty("CommPref", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public string CommunicationPreference {
			get { return m_communicationPreference; }
			set { Set(ref m_communicationPreference, value, true); }
		}
		private string m_communicationPreference;

		/// <summary>
		/// The customer document, UI private label, locator, call routing and priority members
		/// repeat for the CV, MC and PPA prefixes with the same types, except that UIPrivateLabelCV
		/// is a plain int.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public int? CustomerDocsPrivateLabelCV {
			get { return m_customerDocsPrivateLabelCV; }
			set { Set(ref m_customerDocsPrivateLabelCV, value, true); }
		}
		private int? m_customerDocsPrivateLabelCV;

		[DataMember(EmitDefaultValue = false)]
		public int? CustomerDocsPrivateLabelMC {
			get { return m_customerDocsPrivateLabelMC; }
			set { Set(ref m_customerDocsPrivateLabelMC, value, true); }
		}
		private int? m_customerDocsPrivateLabelMC;

		[DataMember(EmitDefaultValue = false)]
		public int? CustomerDocsPrivateLabelPPA {
			get { return m_customerDocsPrivateLabelPPA; }
			set { Set(ref m_customerDocsPrivateLabelPPA, value, true); }
		}
		private int? m_customerDocsPrivateLabelPPA;

		[DataMember(EmitDefaultValue = false)]
		public string CVAgencyLocator {
			get { return m_CVAgencyLocator; }
			set { Set(ref m_CVAgencyLocator, value, true); }
		}
		private string m_CVAgencyLocator;

		[DataMember(EmitDefaultValue = false)]
		public string CVCallRouting {
			get { return m_CVCallRouting; }
			set { Set(ref m_CVCallRouting, value, true); }
		}
		private string m_CVCallRouting;

		/// <summary>
		/// Only the priority members of each prefix get a short Json name, CVPriorityLvl here and
		/// MCPriorityLvl and PPAPriorityLvl below; locator and routing keep their property names.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[JsonProperty("CVPriorityLvl", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public string CVPriorityLevel {
			get { return m_CVPriorityLevel; }
			set { Set(ref m_CVPriorityLevel, value, true); }
		}
		private string m_CVPriorityLevel;

		/// <summary>
		/// These reinstatement emails, like the pending cancel and renewals not accepted pairs
		/// below, get shortened Json names, while the claims and non renewals emails keep their
		/// property names.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[JsonProperty("EligForReinstBackupEmail", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public string EligibleForReinstateBackupEmail {
			get { return m_eligibleForReinstateBackupEmail; }
			set { Set(ref m_eligibleForReinstateBackupEmail, value, true); }
		}
		private string m_eligibleForReinstateBackupEmail;

		[DataMember(EmitDefaultValue = false)]
		[JsonProperty("EligForReinstPrimaryEmail", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public string EligibleForReinstatePrimaryEmail {
			get { return m_eligibleForReinstatePrimaryEmail; }
			set { Set(ref m_eligibleForReinstatePrimaryEmail, value, true); }
		}
		private string m_eligibleForReinstatePrimaryEmail;

		[DataMember(EmitDefaultValue = false)]
		public string MCAgencyLocator {
			get { return m_MCAgencyLocator; }
			set { Set(ref m_MCAgencyLocator, value, true); }
		}
		private string m_MCAgencyLocator;

		[DataMember(EmitDefaultValue = false)]
		public string MCCallRouting {
			get { return m_MCCallRouting; }
			set { Set(ref m_MCCallRouting, value, true); }
		}
		private string m_MCCallRouting;

		[DataMember(EmitDefaultValue = false)]
		[JsonProperty("MCPriorityLvl", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public string MCPriorityLevel {
			get { return m_MCPriorityLevel; }
			set { Set(ref m_MCPriorityLevel, value, true); }
		}
		private string m_MCPriorityLevel;

		[DataMember(EmitDefaultValue = false)]
		public string NonRenewalsBackupEmail {
			get { return m_nonRenewalsBackupEmail; }
			set { Set(ref m_nonRenewalsBackupEmail, value, true); }
		}
		private string m_nonRenewalsBackupEmail;

		[DataMember(EmitDefaultValue = false)]
		public string NonRenewalsPrimaryEmail {
			get { return m_nonRenewalsPrimaryEmail; }
			set { Set(ref m_nonRenewalsPrimaryEmail, value, true); }
		}
		private string m_nonRenewalsPrimaryEmail;

		[DataMember(EmitDefaultValue = false)]
		[JsonProperty("PendingCancBackupEmail", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public string PendingCancelBackupEmail {
			get { return m_pendingCancelBackupEmail; }
			set { Set(ref m_pendingCancelBackupEmail, value, true); }
		}
		private string m_pendingCancelBackupEmail;

		[DataMember(EmitDefaultValue = false)]
		[JsonProperty("PendingCancPrimaryEmail", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public string PendingCancelPrimaryEmail {
			get { return m_pendingCancelPrimaryEmail; }
			set { Set(ref m_pendingCancelPrimaryEmail, value, true); }
		}
		private string m_pendingCancelPrimaryEmail;

		[DataMember(EmitDefaultValue = false)]
		public int? PolicyActivityBackupContactId {
			get { return m_policyActivityBackupContactId; }
			set { Set(ref m_policyActivityBackupContactId, value, true); }
		}
		private int? m_policyActivityBackupContactId;

		[DataMember(EmitDefaultValue = false)]
		public int? PolicyActivityPrimaryContactId {
			get { return m_policyActivityPrimaryContactId; }
			set { Set(ref m_policyActivityPrimaryContactId, value, true); }
		}
		private int? m_policyActivityPrimaryContactId;

		[DataMember(EmitDefaultValue = false)]
		public string PPAAgencyLocator {
			get { return m_PPAAgencyLocator; }
			set { Set(ref m_PPAAgencyLocator, value, true); }
		}
		private string m_PPAAgencyLocator;

		[DataMember(EmitDefaultValue = false)]
		public string PPACallRouting {
			get { return m_PPACallRouting; }
			set { Set(ref m_PPACallRouting, value, true); }
		}
		private string m_PPACallRouting;

		[DataMember(EmitDefaultValue = false)]
		[JsonProperty("PPAPriorityLvl", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public string PPAPriorityLevel {
			get { return m_PPAPriorityLevel; }
			set { Set(ref m_PPAPriorityLevel, value, true); }
		}
		private string m_PPAPriorityLevel;

		[DataMember(EmitDefaultValue = false)]
		[JsonProperty("RensNotAcceptedBackupEmail", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public string RenewalsNotAcceptedBackupEmail {
			get { return m_renewalsNotAcceptedBackupEmail; }
			set { Set(ref m_renewalsNotAcceptedBackupEmail, value, true); }
		}
		private string m_renewalsNotAcceptedBackupEmail;

		[DataMember(EmitDefaultValue = false)]
		[JsonProperty("RensNotAcceptedPrimaryEmail", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public string RenewalsNotAcceptedPrimaryEmail {
			get { return m_renewalsNotAcceptedPrimaryEmail; }
			set { Set(ref m_renewalsNotAcceptedPrimaryEmail, value, true); }
		}
		private string m_renewalsNotAcceptedPrimaryEmail;

		/// <summary>
		/// As a plain int, a value of 0 equals the default and is omitted by
		/// DataContractSerializer, whereas the int? UIPrivateLabelMC and UIPrivateLabelPPA write 0
		/// and omit only null.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public int UIPrivateLabelCV {
			get { return m_UIPrivateLabelCV; }
			set { Set(ref m_UIPrivateLabelCV, value, true); }
		}
		private int m_UIPrivateLabelCV;

		[DataMember(EmitDefaultValue = false)]
		public int? UIPrivateLabelMC {
			get { return m_UIPrivateLabelMC; }
			set { Set(ref m_UIPrivateLabelMC, value, true); }
		}
		private int? m_UIPrivateLabelMC;

		[DataMember(EmitDefaultValue = false)]
		public int? UIPrivateLabelPPA {
			get { return m_UIPrivateLabelPPA; }
			set { Set(ref m_UIPrivateLabelPPA, value, true); }
		}
		private int? m_UIPrivateLabelPPA;

		/// <summary>
		/// The setters do not relate WebSales to its dates or URL; each of these members is stored
		/// independently.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public bool? WebSales {
			get { return m_webSales; }
			set { Set(ref m_webSales, value, true); }
		}
		private bool? m_webSales;

		/// <summary>
		/// A plain DateTime starts at DateTime.MinValue, which is its default, so an unset
		/// effective date is omitted from both DataContract output and Json output
		/// (WebSalesEffDate); any other date is written.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[JsonProperty("WebSalesEffDate", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public DateTime WebSalesEffectiveDate {
			get { return m_webSalesEffectiveDate; }
			set { Set(ref m_webSalesEffectiveDate, value, true); }
		}
		private DateTime m_webSalesEffectiveDate;

		/// <summary>
		/// The expiration date is nullable, so null means absent and is omitted; no check here
		/// compares it with the effective date.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[JsonProperty("WebSalesExpDate", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public DateTime? WebSalesExpirationDate {
			get { return m_webSalesExpirationDate; }
			set { Set(ref m_webSalesExpirationDate, value, true); }
		}
		private DateTime? m_webSalesExpirationDate;

		/// <summary>
		/// Kept as a plain string, with no parsing or validation of the URL here.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public string WebSalesUrl {
			get { return m_webSalesUrl; }
			set { Set(ref m_webSalesUrl, value, true); }
		}
		private string m_webSalesUrl;

		/// <summary>
		/// The renewal contact ids follow the same int? pattern as the other contact ids: null is
		/// omitted, 0 is written.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public int? RenewalBackupContactId {
			get { return m_renewalBackupContactId; }
			set { Set(ref m_renewalBackupContactId, value, true); }
		}
		private int? m_renewalBackupContactId;

		[DataMember(EmitDefaultValue = false)]
		public int? RenewalPrimaryContactId {
			get { return m_renewalPrimaryContactId; }
			set { Set(ref m_renewalPrimaryContactId, value, true); }
		}
		private int? m_renewalPrimaryContactId;
		#endregion
	}
}
