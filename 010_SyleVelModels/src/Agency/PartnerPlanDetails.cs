/*
 * Extends PartnerPlan with product, plan-code, display-flag and ordering values. It reuses the
 * base Id storage under a different JSON key.
 */
namespace SyleVel.Models.Agency
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.Serialization;
	using Newtonsoft.Json;

	/// <summary>
	/// Object representing <c>PartnerPlanDetails</c> database table.
	/// </summary>
	[DataContract(Namespace = "http://SyleVel.Models/Agency/")]
	[Serializable]
	public class PartnerPlanDetails : PartnerPlan
	{
		public PartnerPlanDetails()
		{
		}

		protected PartnerPlanDetails(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Forwards to base.Id, so both views share one value. Json.NET takes the attribute on this
		/// override, so the key becomes PartnerPlanId instead of IndexId.
		/// </summary>
		[DataMember]
		[JsonProperty("PartnerPlanId")]
		public override int Id
		{
			get
			{
				return base.Id;
			}

			set
			{
				base.Id = value;
			}
		}

		/// <summary>
		/// Lacks DataMember on a DataContract class, so the data-contract serializer and Json.NET
		/// both skip Product.
		/// </summary>
		public string Product
		{
			get;
			set;
		}

		[DataMember]
		public string PlanCode
		{
			get;
			set;
		}

		[DataMember]
		public string PlanCodeDescription
		{
			get;
			set;
		}

		[DataMember]
		public bool DisplayInUI
		{
			get;
			set;
		}

		[DataMember]
		public bool DefaultPlanCode
		{
			get;
			set;
		}

		[DataMember]
		public int DisplayOrder
		{
			get;
			set;
		}
	}
}
