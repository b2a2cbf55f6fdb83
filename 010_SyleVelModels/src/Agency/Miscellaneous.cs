/*
 * Holds one agent's agreement record: dates, a set of yes/no flags, notes, a parent id and a year,
 * all as plain auto-properties with no base class. Through AdditionalRecord one record can nest
 * another of the same type, forming a chain that ends where that property is null.
 */
namespace SyleVel.Models.Agency
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.Serialization;
	using Newtonsoft.Json;

	[DataContract(Namespace = "http://SyleVel.Models/Agency/")]
	[Serializable]
	public class Miscellaneous
	{
		[DataMember]
		public int Id { get; set; }

		/// <summary>
		/// Typed as Miscellaneous itself, so both serializers walk the nested record recursively.
		/// The JSON key is AddtlRec.
		/// </summary>
		[DataMember]
		[JsonProperty("AddtlRec")]
		public Miscellaneous AdditionalRecord { get; set; }

		[DataMember]
		[JsonProperty("AgtID")]
		public int AgentId { get; set; }

		[DataMember]
		public int CommissionType { get; set; }

		[DataMember]
		public DateTime DateOfAgreement { get; set; }

		[DataMember]
		public DateTime DateReceived { get; set; }

		[DataMember]
		public bool IsAmendment { get; set; }

		[DataMember]
		public bool IsBop { get; set; }

		[DataMember]
		public bool IsCL { get; set; }

		[DataMember]
		public bool IsCyberComp { get; set; }

		[DataMember]
		public bool IsLumber { get; set; }

		[DataMember]
		public bool IsWC { get; set; }

		[DataMember]
		public bool IsWholesale { get; set; }

		[DataMember]
		public string Notes { get; set; }

		/// <summary>
		/// An int, so 0 is what a payload without Parent_ID leaves behind.
		/// </summary>
		[DataMember]
		[JsonProperty("Parent_ID")]
		public int ParentId { get; set; }

		[DataMember]
		public bool ReceivedW9 { get; set; }

		[DataMember]
		public bool Signed { get; set; }

		[DataMember]
		public DateTime WaiverReceived { get; set; }

		[DataMember]
		public DateTime WaiverRequested { get; set; }

		[DataMember]
		public int Year { get; set; }
	}
}
