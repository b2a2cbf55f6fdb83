/*
 * Holds one firm's contact, mailing, lock-box, tax and policy-numbering values as plain
 * auto-properties, with no base class, no setter logic and no checks. Every property is a
 * data-contract member, and most also carry a Json.NET key, so one object can be written with two
 * different sets of names. For example, Fax1 keeps the name Fax1 under the data-contract
 * serializer but is written and read as FirmFax1 in JSON. String members stay null and int members
 * stay 0 when a payload omits them.
 */
namespace SyleVel.Models.Agency
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.Serialization;
	using Newtonsoft.Json;

	/// <summary>
	/// Object representing <c>Firm</c> and <c>AgentFirms</c> database tables.
	/// </summary>
	[DataContract(Namespace = "http://SyleVel.Models/Agency/")]
	[Serializable]
	public class Firm
	{
		[DataMember]
		[JsonProperty("FirmFax1")]
		public string Fax1 { get; set; }

		[DataMember]
		[JsonProperty("FirmFax2")]
		public string FirmFax2 { get; set; }

		[DataMember]
		[JsonProperty("FirmGroupID")]
		public int GroupId { get; set; }

		/// <summary>
		/// Id and GroupId are plain ints, so a JSON payload that lacks FirmID or FirmGroupID leaves
		/// them at 0 rather than raising an error.
		/// </summary>
		[DataMember]
		[JsonProperty("FirmID")]
		public int Id { get; set; }

		[DataMember]
		[JsonProperty("FirmLockBoxAdr")]
		public string LockBoxAddress { get; set; }

		[DataMember]
		[JsonProperty("FirmLockBoxCityStZip")]
		public string LockBoxCityStateZip { get; set; }

		[DataMember]
		[JsonProperty("FirmMailAdr")]
		public string MailAddress { get; set; }

		[DataMember]
		[JsonProperty("FirmMailCityStZip")]
		public string MailCityStateZip { get; set; }

		[DataMember]
		[JsonProperty("FirmName")]
		public string Name { get; set; }

		[DataMember]
		[JsonProperty("FirmNameShort")]
		public string ShortName { get; set; }

		[DataMember]
		[JsonProperty("FirmPhone1")]
		public string Phone1 { get; set; }

		[DataMember]
		[JsonProperty("FirmPhone2")]
		public string Phone2 { get; set; }

		[DataMember]
		[JsonProperty("FirmStAdr")]
		public string PhysicalAddress { get; set; }

		[DataMember]
		[JsonProperty("FirmStCityStZip")]
		public string PhysicalCityStateZip { get; set; }

		[DataMember]
		[JsonProperty("FirmTaxID")]
		public string TaxId { get; set; }

		/// <summary>
		/// NaicNum through PolSeqNum have no JsonProperty, so their JSON keys are the property
		/// names exactly as written here. Renaming any of these properties changes the wire format
		/// under both serializers.
		/// </summary>
		[DataMember]
		public int NaicNum { get; set; }

		[DataMember]
		public int NCCINum { get; set; }

		[DataMember]
		public string NhNum { get; set; }

		[DataMember]
		public string PolPrefix { get; set; }

		[DataMember]
		public int PolSeqNum { get; set; }

		/// <summary>
		/// The Pr-prefixed keys bind to these three properties only through JsonProperty. Under the
		/// data-contract serializer they use the property names, for example PrimaryMailAddress.
		/// </summary>
		[DataMember]
		[JsonProperty("PrMailAdr")]
		public string PrimaryMailAddress { get; set; }

		[DataMember]
		[JsonProperty("PrMailCityStZip")]
		public string PrimaryMailStateZip { get; set; }

		[DataMember]
		[JsonProperty("PrPhone1")]
		public string PrimaryPhone1 { get; set; }
	}
}
