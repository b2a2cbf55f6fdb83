/*
 * Plain key and value pair carried as a data contract; its protected constructor lets Root rebuild
 * it from the JSON string stored during binary serialization.
 */
using System;
using System.Runtime.Serialization;

namespace SyleVel.Models
{
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/")]
    public class Config : Root
    {
        #region constructors
        public Config()
        {
        }

        protected Config(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }
        #endregion

        #region properties
        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public string Value { get; set; }
        #endregion
    }
}
