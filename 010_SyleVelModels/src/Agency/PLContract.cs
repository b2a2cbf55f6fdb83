/*
 * Describes one agent contract: its number, name, type and form number, four lifecycle dates, and
 * a designated-agent flag plus a linked main-agent id. Every property, including Id, keeps a
 * private m_ field and writes it through the inherited Set, so no member bypasses
 * ChangeTrackingRoot. JSON keys mostly keep the abbreviated field spellings, such as ContractNum
 * for ContractNumber.
 */
namespace SyleVel.Models.Agency
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.Serialization;
	using Newtonsoft.Json;

	[DataContract(Namespace = "http://SyleVel.Models/Agency/")]
	[Serializable]
	public class PLContract : ChangeTrackingRoot
	{
		/// <summary>
		/// Each m_ field backs exactly one property below and is written only by passing it to Set.
		/// </summary>
		private int m_Id;
		private int m_agtId;
		private int m_ContractNum;
		private DateTime m_DateCreated;
		private DateTime m_DateOpened;
		private DateTime m_DateClosed;
		private DateTime m_DateArchived;
		private string m_ContractName;
		private string m_ContractType;
		private string m_ContractFormNum;
		private bool m_NCDesignatedAgt;
		private int m_AddendumMainAgtId;

		/// <summary>
		/// Needed explicitly because the protected constructor below would otherwise leave the
		/// class without a public parameterless one.
		/// </summary>
		public PLContract()
		{
		}

		protected PLContract(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Unlike License.Id, this Id goes through Set, so writing it reaches the base the same way
		/// as the other members.
		/// </summary>
		[DataMember]
		public int Id
		{
			get
			{
				return this.m_Id;
			}

			set
			{
				this.Set<int>(ref this.m_Id, value);
			}
		}


		/// <summary>
		/// The JSON key is AgtId with a lowercase d. License and ProdContract use AgtID, so the
		/// spelling matters when payloads are matched by exact key.
		/// </summary>
		[DataMember]
		[JsonProperty("AgtId")]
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
		[JsonProperty("ContractNum")]
		public int ContractNumber
		{
			get
			{
				return this.m_ContractNum;
			}

			set
			{
				this.Set<int>(ref this.m_ContractNum, value);
			}
		}

		[DataMember]
		public DateTime DateCreated
		{
			get
			{
				return this.m_DateCreated;
			}

			set
			{
				this.Set<DateTime>(ref this.m_DateCreated, value);
			}
		}

		[DataMember]
		public DateTime DateOpened
		{
			get
			{
				return this.m_DateOpened;
			}

			set
			{
				this.Set<DateTime>(ref this.m_DateOpened, value);
			}
		}

		/// <summary>
		/// None of the four dates is nullable. An unset DateClosed or DateArchived reads as
		/// DateTime.MinValue, not null, so checks for an open contract must compare against that
		/// value.
		/// </summary>
		[DataMember]
		public DateTime DateClosed
		{
			get
			{
				return this.m_DateClosed;
			}

			set
			{
				this.Set<DateTime>(ref this.m_DateClosed, value);
			}
		}

		[DataMember]
		public DateTime DateArchived
		{
			get
			{
				return this.m_DateArchived;
			}

			set
			{
				this.Set<DateTime>(ref this.m_DateArchived, value);
			}
		}

		[DataMember]
		public string ContractName
		{
			get
			{
				return this.m_ContractName;
			}

			set
			{
				this.Set<string>(ref this.m_ContractName, value);
			}
		}

		[DataMember]
		public string ContractType
		{
			get
			{
				return this.m_ContractType;
			}

			set
			{
				this.Set<string>(ref this.m_ContractType, value);
			}
		}

		[DataMember]
		[JsonProperty("ContractFormNum")]
		public string ContractFormNumber
		{
			get
			{
				return this.m_ContractFormNum;
			}

			set
			{
				this.Set<string>(ref this.m_ContractFormNum, value);
			}
		}

		[DataMember]
		[JsonProperty("NCDesignatedAgt")]
		public bool NCDesignatedAgent
		{
			get
			{
				return this.m_NCDesignatedAgt;
			}

			set
			{
				this.Set<bool>(ref this.m_NCDesignatedAgt, value);
			}
		}

		/// <summary>
		/// A plain int id that defaults to 0 when absent; nothing here checks that it names a real
		/// agent.
		/// </summary>
		[DataMember]
		[JsonProperty("AddendumMainAgtId")]
		public int AddendumMainAgentId
		{
			get
			{
				return this.m_AddendumMainAgtId;
			}

			set
			{
				this.Set<int>(ref this.m_AddendumMainAgtId, value);
			}
		}
	}
}
