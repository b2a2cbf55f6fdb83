/*
 * Links an agent and a firm to a product, sub-product and state for a span of dates. Each value
 * lives in a private m_ field and is written through the inherited Set of ChangeTrackingRoot.
 * There is no Id member, so an instance is distinguished only by these values.
 */
namespace SyleVel.Models.Agency
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.Serialization;
	using Newtonsoft.Json;

	[DataContract(Namespace = "http://SyleVel.Models/Agency/")]
	[Serializable]
	public class ProdContract : ChangeTrackingRoot
	{
		/// <summary>
		/// Both id fields default to 0, and nothing here checks AgentId or FirmId against real
		/// records.
		/// </summary>
		private int m_agtId;
		private int m_FirmId;
		private string m_Product;
		private DateTime m_DateEffective;
		private string m_SubProduct;
		private string m_State;
		private DateTime m_DateExpiration;

		public ProdContract()
		{
		}

		protected ProdContract(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		[DataMember]
		[JsonProperty("AgtID")]
		public int AgentId
		{
			get
			{
				return this.m_agtId;
			}

			set
			{
				this.Set<int>(ref this.m_agtId, value);
			}
		}

		[DataMember]
		[JsonProperty("FirmID")]
		public int FirmId
		{
			get
			{
				return this.m_FirmId;
			}

			set
			{
				this.Set<int>(ref this.m_FirmId, value);
			}
		}

		[DataMember]
		public string Product
		{
			get
			{
				return this.m_Product;
			}

			set
			{
				this.Set<string>(ref this.m_Product, value);
			}
		}

		/// <summary>
		/// The JSON keys are DateEff and DateExp. An omitted date stays DateTime.MinValue because
		/// neither date is nullable.
		/// </summary>
		[DataMember]
		[JsonProperty("DateEff")]
		public DateTime DateEffective
		{
			get
			{
				return this.m_DateEffective;
			}

			set
			{
				this.Set<DateTime>(ref this.m_DateEffective, value);
			}
		}

		[DataMember]
		public string SubProduct
		{
			get
			{
				return this.m_SubProduct;
			}

			set
			{
				this.Set<string>(ref this.m_SubProduct, value);
			}
		}

		[DataMember]
		public string State
		{
			get
			{
				return this.m_State;
			}

			set
			{
				this.Set<string>(ref this.m_State, value);
			}
		}

		/// <summary>
		/// There is no check that DateExpiration falls after DateEffective; any pair is stored as
		/// given.
		/// </summary>
		[DataMember]
		[JsonProperty("DateExp")]
		public DateTime DateExpiration
		{
			get
			{
				return this.m_DateExpiration;
			}

			set
			{
				this.Set<DateTime>(ref this.m_DateExpiration, value);
			}
		}
	}
}
