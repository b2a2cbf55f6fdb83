/*
 * Wraps a Config together with the Links collection inherited from LinkedRoot, so a configuration
 * entry travels with its related links.
 */
using System;
using System.Runtime.Serialization;

namespace SyleVel.Models
{
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/")]
    public class ConfigLinked : LinkedRoot
    {
        #region constructors
        public ConfigLinked()
        { 
        }

        protected ConfigLinked(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }
        #endregion

        #region properties
        [DataMember]
        public Config Config { get; set; }
        #endregion
    }
}
