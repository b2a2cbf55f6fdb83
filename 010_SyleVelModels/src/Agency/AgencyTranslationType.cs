namespace SyleVel.Models.Agency
{
    using System;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Represents an AgencyTranslation type.
    /// </summary>
    [Serializable]
#if !__IOS__
    [DataContract(Namespace = "http://SyleVel.Models/Agency/")]
#endif
    public class AgencyTranslationType : Root
    {
        /// <summary>
        /// Gets or sets the Id of the translation.
        /// </summary>
#if !__IOS__
        [DataMember]
#endif
        public int IndexId { get; set; }

        /// <summary>
        /// Gets or sets the name of the translation that will appear in the drop down.
        /// </summary>
#if !__IOS__
        [DataMember]
#endif
        public string Name { get; set; }
    }
}
