/*
 * Data contract for one display entry with an order, a UIdisplay text and a value.
 */
namespace SyleVel.Models.Rating
{
    using System;
    using System.Runtime.Serialization;


    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Rating/")]
    public class GeneralAvailabilityResult : Root
    {
        public GeneralAvailabilityResult()
        {
        }

        protected GeneralAvailabilityResult(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// EmitDefaultValue false leaves a DisplayOrder of 0 and null strings out of the serialized
        /// output.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int DisplayOrder { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string UIdisplay { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Value { get; set; }
    }
}
