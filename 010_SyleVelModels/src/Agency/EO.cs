/*
 * Stores a carrier policy record for an agent: carrier, policy number, effective and expiration
 * dates, claim and aggregate limits and deductibles as ints, and notes. Id is a plain
 * auto-property, while every other property writes its field through the inherited Set with true
 * as the third argument. No DataMember sets EmitDefaultValue, so zeros, null strings and
 * DateTime.MinValue dates are all written.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace SyleVel.Models.Agency {
	[Serializable]
	[DataContract(Namespace = "http://SyleVel.Models/Agency/")]
	public class EO : ChangeTrackingRoot {
		public EO() { }
		protected EO(SerializationInfo info, StreamingContext context) : base(info, context) { }

		#region Properties

		[DataMember]
		public int Id { get; set; }
		/// <summary>
		/// The Json name here is AgtID with a capital D, whereas the contact preference and
		/// contract types use AgtId; Json.NET writes the name exactly as given, so the same agent
		/// id appears under differently cased names.
		/// </summary>
		[DataMember]
		[JsonProperty("AgtID")]
		public int AgentId {
			get { return _AgentId; }
			set { Set(ref this._AgentId, value, true); }
		}
		private int _AgentId;
		[DataMember]
		public string Carrier {
			get { return _Carrier; }
			set { Set(ref this._Carrier, value, true); }
		}
		private string _Carrier;
		[DataMember]
		[JsonProperty("PolicyNum")]
		public string PolicyNumber {
			get { return _PolicyNumber; }
			set { Set(ref this._PolicyNumber, value, true); }
		}
		private string _PolicyNumber;
		[DataMember]
		public DateTime DateEffective {
			get { return _DateEffective; }
			set { Set(ref this._DateEffective, value, true); }
		}
		private DateTime _DateEffective;
		[DataMember]
		public DateTime DateExpiration {
			get { return _DateExpiration; }
			set { Set(ref this._DateExpiration, value, true); }
		}
		private DateTime _DateExpiration;
		[DataMember]
		public int ClaimLimit {
			get { return _ClaimLimit; }
			set { Set(ref this._ClaimLimit, value, true); }
		}
		private int _ClaimLimit;
		[DataMember]
		public int AggregateLimit {
			get { return _AggregateLimit; }
			set { Set(ref this._AggregateLimit, value, true); }
		}
		private int _AggregateLimit;
		[DataMember]
		public int ClaimDeductible {
			get { return _ClaimDeductible; }
			set { Set(ref this._ClaimDeductible, value, true); }
		}
		private int _ClaimDeductible;
		[DataMember]
		public int AggregateDeductible {
			get { return _AggregateDeductible; }
			set { Set(ref this._AggregateDeductible, value, true); }
		}
		private int _AggregateDeductible;
		[DataMember]
		public string Notes {
			get { return _Notes; }
			set { Set(ref this._Notes, value, true); }
		}
		private string _Notes;

		#endregion
	}
}
