/*
 * Holds one contract record for an agent: commission bases, premium volume, end-of-month written
 * amount, beginning, end and threshold dates, and a dictionary of AgentState values keyed by int.
 * Most properties write through the inherited Set, but Id, ContractNumber, AgentId and States are
 * plain auto-properties that bypass it. No DataMember here sets EmitDefaultValue, so 0, null and
 * DateTime.MinValue values are all written.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace SyleVel.Models.Agency {
	[Serializable]
	[DataContract(Namespace = "http://SyleVel.Models/Agency/")]
	public class Contract : ChangeTrackingRoot {
		/// <summary>
		/// Only this constructor creates States; the serialization constructor leaves it alone and
		/// DataContractSerializer does not run constructors, so after deserialization States holds
		/// only what the incoming data supplied.
		/// </summary>
		public Contract() {
			States = new Dictionary<int, AgentState>();
		}
		protected Contract(SerializationInfo info, StreamingContext context) : base(info, context) { }

		#region Properties

		[DataMember]
		public int Id { get; set; }
		[DataMember]
		[JsonProperty("ContractNum")]
		public int ContractNumber { get; set; }
		[DataMember]
		[JsonProperty("ComRateBasis")]
		public string CommisionRateBasis {
			get { return m_CommisionRateBasis; }
			set { Set(ref m_CommisionRateBasis, value, true); }
		}
		private string m_CommisionRateBasis;
		[DataMember]
		[JsonProperty("ComCalcBasis")]
		public string CommisionCalcBasis {
			get { return m_CommisionCalcBasis; }
			set { Set(ref m_CommisionCalcBasis, value, true); }
		}
		private string m_CommisionCalcBasis;
		[DataMember]
		[JsonProperty("AgtId")]
		public int AgentId { get; set; }
		[DataMember]
		[JsonProperty("PremVol")]
		public int PremiumVolume {
			get { return m_PremiumVolume; }
			set { Set(ref m_PremiumVolume, value, true); }
		}
		private int m_PremiumVolume;
		[DataMember]
		[JsonProperty("EomWrtn")]
		public int EndOfMonthWritten {
			get { return m_EndOfMonthWritten; }
			set { Set(ref m_EndOfMonthWritten, value, true); }
		}
		private int m_EndOfMonthWritten;
		[DataMember]
		[JsonProperty("BegDate")]
		public DateTime BeginningDate {
			get { return m_BeginningDate; }
			set { Set(ref m_BeginningDate, value, true); }
		}
		private DateTime m_BeginningDate;
		[DataMember]
		public DateTime EndDate {
			get { return m_EndDate; }
			set { Set(ref m_EndDate, value, true); }
		}
		private DateTime m_EndDate;
		[DataMember]
		public DateTime DateThresholdMet {
			get { return m_DateThresholdMet; }
			set { Set(ref m_DateThresholdMet, value, true); }
		}
		private DateTime m_DateThresholdMet;

		[DataMember]
		public Dictionary<int, AgentState> States { get; set; }

		#endregion
	}
}
