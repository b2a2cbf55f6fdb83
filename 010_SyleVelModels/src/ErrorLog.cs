/*
 * Record of one logged error or informational message, with the policy, quote and user it concerns
 * and the code location and assembly that produced it.
 */
using System;
using System.Runtime.Serialization;

namespace SyleVel.Models
{
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/")]
    public class ErrorLog : Root
	{
		#region constructors
		public ErrorLog()
		{
            // Stamped with local time at construction; the deserialization constructor skips this,
            // so TimeMarker then comes only from the stored JSON.
            TimeMarker = DateTime.Now;
		}

		protected ErrorLog(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
		{

		}
		#endregion

		#region properties
		[DataMember]
        public int PolicyId { get; set; }

		[DataMember]
        public int QuoteNum { get; set; }

		[DataMember]
        public int UserId { get; set; }

		[DataMember]
        public string ErrorMessage { get; set; }

		[DataMember]
        public string Location { get; set; }

		[DataMember]
        public string StackTrace { get; set; }

		[DataMember]
        public bool Informational { get; set; }

		[DataMember]
        public string AssemblyName { get; set; }

		[DataMember]
        public string AssemblyVersion { get; set; }

		[DataMember]
        public DateTime TimeMarker { get; set; }

		[DataMember]
        public bool BypassWSLogging { get; set; }

		[DataMember]
        public int ErrorLogId { get; set; }
		#endregion
	}
}
