/*
 * Holds one day's optional opening and closing times as nullable DateTime values, plain
 * auto-properties with no setter logic.
 */
using System;
using System.Runtime.Serialization;

namespace SyleVel.Models.Agency {
	[Serializable]
	[DataContract(Namespace = "http://SyleVel.Models/Agency/")]
	public class DailySchedule : Root {
		public DailySchedule() { }
		protected DailySchedule(SerializationInfo info, StreamingContext context) : base(info, context) { }

		[DataMember]
		public DateTime? OpenTime { get; set; }

		[DataMember]
		public DateTime? CloseTime { get; set; }
	}
}
