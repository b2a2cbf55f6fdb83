/*
 * Models one license and appointment record for an agent: identity, contact, address, tax,
 * status-date and type values, plus a dictionary of related appointments. Except for Id and
 * Appointments, every property reads a private field and writes it by passing that field by
 * reference to Set, inherited from ChangeTrackingRoot. A new property must follow the same
 * field-plus-Set pattern if the base is to see its writes. Some properties carry Json.NET keys
 * that differ from their data-contract names, for example AgtID for AgentId.
 */
namespace SyleVel.Models.Agency
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using System.Runtime.Serialization;
	using Newtonsoft.Json;

	[DataContract(Namespace = "http://SyleVel.Models/Agency/")]
	[Serializable]
	public class License : ChangeTrackingRoot
	{
		/// <summary>
		/// Backing fields for the Set-based properties. Id and Appointments have compiler-made
		/// storage instead, so they never reach Set.
		/// </summary>
		private string _agentType;
		private bool _Affiliated;
		private string _AgentLicensingId;
		private int _AgentContactId;
		private int _AgentId;
		private DateTime _Appointed;
		private DateTime _AppointmentExpiration;
		private int _AppointmentType;
		private DateTime _BackgroundRun;
		private bool _Perpetual;
		private string _ContactType;
		private DateTime _DateEffective;
		/// <summary>
		/// This is the only nullable date, so it can hold null. Every other DateTime field here
		/// starts at DateTime.MinValue and stays there when a payload omits it.
		/// </summary>
		private DateTime? _DateExpiration = null;
		private DateTime _DOB;
		private string _Email;
		private string _Fax;
		private string _FirstName;
		private string _LastName;
		private string _LicenseNum;
		private int _LicenseType;
		private string _MailingAdr1;
		private string _MailingAdr2;
		private string _MailingCity;
		private string _MailingState;
		private string _MailingZip;
		private string _MiddleName;
		private string _Name;
		private string _Notes;
		private string _NPNLic;
		private string _Permissions;
		private string _PhysAdr1;
		private string _PhysAdr2;
		private string _PhysCity;
		private string _PhysState;
		private string _PhysZip;
		private string _State;
		private DateTime _StateSuspTerm;
		private string _SubType;
		private string _Suffix;
		private string _TaxIdSSN;
		private string _TaxIdSSNLastFour;
		private DateTime _Terminated;
		private int _Type;
		private string _WorkPhone;
		private string _LOA;

		/// <summary>
		/// Declaring the protected constructor below removes the implicit default constructor. This
		/// public one keeps new License() and serializers that need a parameterless constructor
		/// working.
		/// </summary>
		public License()
		{
		}

		/// <summary>
		/// Matches the signature the runtime uses to deserialize ISerializable types and hands
		/// everything to the base; nothing is read here.
		/// </summary>
		protected License(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// An auto-property, so assigning Id bypasses Set, unlike the other scalar members.
		/// </summary>
		[DataMember]
		public int Id { get; set; }

		[DataMember]
		public string AgentType
		{
			get
			{
				return this._agentType;
			}

			set
			{
				// Set receives the field by reference and does the store itself. Assigning
				// _agentType directly would skip the base-class step.
				this.Set(ref this._agentType, value);
			}
		}

		/// <summary>
		/// The JSON key is blnAffiliated, while the data-contract name stays Affiliated. A payload
		/// sending Affiliated to Json.NET would not bind here.
		/// </summary>
		[DataMember]
		[JsonProperty("blnAffiliated")]
		public bool Affiliated
		{
			get
			{
				return this._Affiliated;
			}
			set
			{
				this.Set(ref this._Affiliated, value);
			}
		}

		[DataMember]
		[JsonProperty("AgtLicensingId")]
		public string AgentLicensingId
		{
			get
			{
				return this._AgentLicensingId;
			}
			set
			{
				this.Set(ref this._AgentLicensingId, value);
			}
		}

		[DataMember]
		[JsonProperty("AgtContactID")]
		public int AgentContactId
		{
			get
			{
				return this._AgentContactId;
			}
			set
			{
				this.Set(ref this._AgentContactId, value);
			}
		}

		/// <summary>
		/// AgentId and AgentContactId are separate ints. A missing AgtID leaves AgentId at 0.
		/// </summary>
		[DataMember]
		[JsonProperty("AgtID")]
		public int AgentId
		{
			get
			{
				return this._AgentId;
			}
			set
			{
				this.Set(ref this._AgentId, value);
			}
		}

		[DataMember]
		public DateTime Appointed
		{
			get
			{
				return this._Appointed;
			}

			set
			{
				this.Set(ref this._Appointed, value);
			}
		}

		/// <summary>
		/// Has no backing field and no initializer, so it is null until assigned. Replacing it, or
		/// adding and removing int-keyed entries, never passes through Set.
		/// </summary>
		[DataMember]
		public Dictionary<int, Appointment> Appointments { get; set; }

		[DataMember]
		[JsonProperty("ApptExpiration")]
		public DateTime AppointmentExpiration
		{
			get
			{
				return this._AppointmentExpiration;
			}
			set
			{
				// From here on the type argument is written explicitly. It resolves to the same
				// Set that the earlier setters reach by inference.
				this.Set<DateTime>(ref this._AppointmentExpiration, value);
			}
		}

		[DataMember]
		[JsonProperty("AppType")]
		public int AppointmentType
		{
			get
			{
				return this._AppointmentType;
			}
			set
			{
				this.Set<int>(ref this._AppointmentType, value);
			}
		}

		/// <summary>
		/// Stored under the JSON key BackgrnRun; unset values read as DateTime.MinValue.
		/// </summary>
		[DataMember]
		[JsonProperty("BackgrnRun")]
		public DateTime BackgroundRun
		{
			get
			{
				return this._BackgroundRun;
			}
			set
			{
				this.Set<DateTime>(ref this._BackgroundRun, value);
			}
		}

		[DataMember]
		[JsonProperty("blnPerpetual")]
		public bool Perpetual
		{
			get
			{
				return this._Perpetual;
			}
			set
			{
				this.Set<bool>(ref this._Perpetual, value);
			}
		}

		[DataMember]
		public string ContactType
		{
			get
			{
				return this._ContactType;
			}
			set
			{
				this.Set<string>(ref this._ContactType, value);
			}
		}

		[DataMember]
		public DateTime DateEffective
		{
			get
			{
				return this._DateEffective;
			}
			set
			{
				this.Set<DateTime>(ref this._DateEffective, value);
			}
		}

		/// <summary>
		/// Readers must handle null here, whereas DateEffective and the other dates return
		/// DateTime.MinValue when unset.
		/// </summary>
		[DataMember]
		public DateTime? DateExpiration
		{
			get
			{
				return this._DateExpiration;
			}
			set
			{
				this.Set<DateTime>(ref this._DateExpiration, value);
			}
		}

		[DataMember]
		public DateTime DOB
		{
			get
			{
				return this._DOB;
			}
			set
			{
				this.Set<DateTime>(ref this._DOB, value);
			}
		}

		[DataMember]
		public string Email
		{
			get
			{
				return this._Email;
			}
			set
			{
				this.Set<string>(ref this._Email, value);
			}
		}

		[DataMember]
		public string Fax
		{
			get
			{
				return this._Fax;
			}
			set
			{
				this.Set<string>(ref this._Fax, value);
			}
		}

		[DataMember]
		public string FirstName
		{
			get
			{
				return this._FirstName;
			}
			set
			{
				this.Set<string>(ref this._FirstName, value);
			}
		}

		[DataMember]
		public string LastName
		{
			get
			{
				return this._LastName;
			}
			set
			{
				this.Set<string>(ref this._LastName, value);
			}
		}

		[DataMember]
		public string LicenseNum
		{
			get
			{
				return this._LicenseNum;
			}
			set
			{
				this.Set<string>(ref this._LicenseNum, value);
			}
		}

		[DataMember]
		public int LicenseType
		{
			get
			{
				return this._LicenseType;
			}
			set
			{
				this.Set<int>(ref this._LicenseType, value);
			}
		}

		[DataMember]
		public string MailingAdr1
		{
			get
			{
				return this._MailingAdr1;
			}
			set
			{
				this.Set<string>(ref this._MailingAdr1, value);
			}
		}

		[DataMember]
		public string MailingAdr2
		{
			get
			{
				return this._MailingAdr2;
			}
			set
			{
				this.Set<string>(ref this._MailingAdr2, value);
			}
		}

		[DataMember]
		public string MailingCity
		{
			get
			{
				return this._MailingCity;
			}
			set
			{
				this.Set<string>(ref this._MailingCity, value);
			}
		}

		[DataMember]
		public string MailingState
		{
			get
			{
				return this._MailingState;
			}
			set
			{
				this.Set<string>(ref this._MailingState, value);
			}
		}

		[DataMember]
		public string MailingZip
		{
			get
			{
				return this._MailingZip;
			}
			set
			{
				this.Set<string>(ref this._MailingZip, value);
			}
		}

		[DataMember]
		public string MiddleName
		{
			get
			{
				return this._MiddleName;
			}
			set
			{
				this.Set<string>(ref this._MiddleName, value);
			}
		}

		/// <summary>
		/// Name is stored on its own. Setting FirstName, MiddleName, LastName or Suffix does not
		/// change it, and setting Name does not split into them.
		/// </summary>
		[DataMember]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				this.Set<string>(ref this._Name, value);
			}
		}

		[DataMember]
		public string Notes
		{
			get
			{
				return this._Notes;
			}
			set
			{
				this.Set<string>(ref this._Notes, value);
			}
		}

		/// <summary>
		/// No JsonProperty, so NPNLic is the key under both serializers.
		/// </summary>
		[DataMember]
		public string NPNLic
		{
			get
			{
				return this._NPNLic;
			}
			set
			{
				this.Set<string>(ref this._NPNLic, value);
			}
		}

		[DataMember]
		public string Permissions
		{
			get
			{
				return this._Permissions;
			}
			set
			{
				this.Set<string>(ref this._Permissions, value);
			}
		}

		[DataMember]
		public string PhysAdr1
		{
			get
			{
				return this._PhysAdr1;
			}
			set
			{
				this.Set<string>(ref this._PhysAdr1, value);
			}
		}

		[DataMember]
		public string PhysAdr2
		{
			get
			{
				return this._PhysAdr2;
			}
			set
			{
				this.Set<string>(ref this._PhysAdr2, value);
			}
		}

		[DataMember]
		public string PhysCity
		{
			get
			{
				return this._PhysCity;
			}
			set
			{
				this.Set<string>(ref this._PhysCity, value);
			}
		}

		[DataMember]
		public string PhysState
		{
			get
			{
				return this._PhysState;
			}
			set
			{
				this.Set<string>(ref this._PhysState, value);
			}
		}

		[DataMember]
		public string PhysZip
		{
			get
			{
				return this._PhysZip;
			}
			set
			{
				this.Set<string>(ref this._PhysZip, value);
			}
		}

		[DataMember]
		public string State
		{
			get
			{
				return this._State;
			}
			set
			{
				this.Set<string>(ref this._State, value);
			}
		}

		[DataMember]
		public DateTime StateSuspTerm
		{
			get
			{
				return this._StateSuspTerm;
			}
			set
			{
				this.Set<DateTime>(ref this._StateSuspTerm, value);
			}
		}

		[DataMember]
		public string SubType
		{
			get
			{
				return this._SubType;
			}
			set
			{
				this.Set<string>(ref this._SubType, value);
			}
		}

		[DataMember]
		public string Suffix
		{
			get
			{
				return this._Suffix;
			}
			set
			{
				this.Set<string>(ref this._Suffix, value);
			}
		}

		/// <summary>
		/// JSON uses TAXID_SSN. TaxIdSSNLastFour is a separate field: setting TaxIdSSN does not
		/// fill it, so the two can disagree unless both are set.
		/// </summary>
		[DataMember]
		[JsonProperty("TAXID_SSN")]
		public string TaxIdSSN
		{
			get
			{
				return this._TaxIdSSN;
			}
			set
			{
				this.Set<string>(ref this._TaxIdSSN, value);
			}
		}


		[DataMember]
		[JsonProperty("TAXID_SSN_LastFour")]
		public string TaxIdSSNLastFour
		{
			get
			{
				return this._TaxIdSSNLastFour;
			}
			set
			{
				this.Set<string>(ref this._TaxIdSSNLastFour, value);
			}
		}

		[DataMember]
		public DateTime Terminated
		{
			get
			{
				return this._Terminated;
			}
			set
			{
				this.Set<DateTime>(ref this._Terminated, value);
			}
		}

		/// <summary>
		/// Type, LicenseType and AppointmentType are three independent ints; writing one leaves the
		/// other two untouched.
		/// </summary>
		[DataMember]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				this.Set<int>(ref this._Type, value);
			}
		}

		[DataMember]
		public string WorkPhone
		{
			get
			{
				return this._WorkPhone;
			}
			set
			{
				this.Set<string>(ref this._WorkPhone, value);
			}
		}

		/// <summary>
		/// Backed by _LOA, yet both serializers name it LineOfAuthority, because there is no
		/// JsonProperty and no DataMember Name.
		/// </summary>
		[DataMember]
		public string LineOfAuthority
		{
			get
			{
				return this._LOA;
			}

			set
			{
				this.Set<string>(ref this._LOA, value);
			}
		}
	}
}
