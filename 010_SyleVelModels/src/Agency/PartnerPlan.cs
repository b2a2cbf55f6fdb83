/*
 * Maps one partner-plan row: an id, an optional agent id, a plan string and an effective and
 * expiration date. The members are plain auto-properties on top of Root.
 */
namespace SyleVel.Models.Agency
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.Serialization;
	using Newtonsoft.Json;

	/// <summary>
	/// Object representing <c>PartnerPlans</c> database table.
	/// </summary>
	[DataContract(Namespace = "http://SyleVel.Models/Agency/")]
	[Serializable]
	public class PartnerPlan : Root
	{
		public PartnerPlan()
		{
		}

		protected PartnerPlan(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Virtual so PartnerPlanDetails can override it and change its JSON key from IndexId.
		/// </summary>
		[DataMember]
		[JsonProperty("IndexId")]
		public virtual int Id
		{
			get;
			set;
		}

		/// <summary>
		/// Nullable, so a JSON null or a missing AgtId stays null instead of becoming 0.
		/// </summary>
		[DataMember]
		[JsonProperty("AgtId")]
		public int? AgentId
		{
			get;
			set;
		}

		[DataMember]
		[JsonProperty("PartnerPlan")]
		public string Plan
		{
			get;
			set;
		}

		[DataMember]
		[JsonProperty("DateEff")]
		public DateTime EffectiveDate
		{
			get;
			set;
		}

		[DataMember]
		[JsonProperty("DateExp")]
		public DateTime ExpirationDate
		{
			get;
			set;
		}
	}
}
