using System;
using System.Runtime.Serialization;

namespace SyleVel.Models
{
	[Serializable]
	[DataContract(Namespace = "urn:SyleVel/Models/2016/05")]
	public class ModelState
	{
		[DataMember(EmitDefaultValue = false)]
		public bool IsNew { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public bool IsDeleted { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public bool IsCancelled { get; set; }

		/// <summary>
		/// Nothing in this class ever sets IsNew back to false.
		/// </summary>
		public void MarkNew()
		{
			IsNew = true;
		}

		/// <summary>
		/// A function to take a model that is currently cancelled or deleted and make it active
		/// </summary>
		public void Reinstate()
		{
			IsCancelled = false;
			IsDeleted = false;
		}
	}
}
