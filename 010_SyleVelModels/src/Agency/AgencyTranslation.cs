namespace SyleVel.Models.Agency
{
    using System;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    
    /// <summary>
    /// Represents a translation that a user may use in the customer service center.
    /// </summary>
    [Serializable]
#if !__IOS__
    [DataContract(Namespace = "http://SyleVel.Models/Agency/")]
#endif
    public class AgencyTranslation : ChangeTrackingRoot
    {
        /// <summary>
        /// Backing member for <see cref="AgentId"/>.
        /// </summary>
        private int m_AgentId;

        /// <summary>
        /// Backing member for <see cref="TranslationTypeId"/>.
        /// </summary>
        private int m_TranslationTypeId;

        /// <summary>
        /// Backing member for <see cref="PrimaryCode"/>.
        /// </summary>
        private string m_PrimaryCode;

        /// <summary>
        /// Backing member for <see cref="SecondaryCode"/>.
        /// </summary>
        private string m_SecondaryCode;

        /// <summary>
        /// Initializes a new instance of the AgencyTranslation class.
        /// </summary>
        public AgencyTranslation()
        {
        }

#if !__IOS__
        /// <summary>
        /// Initializes a new instance of the AgencyTranslation class.
        /// </summary>
        protected AgencyTranslation(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
#endif

        /// <summary>
        /// Gets or sets the ID of a current translation.  If no ID is provided, the user is adding a new translation.
        /// </summary>
#if !__IOS__
        [DataMember]
#endif
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the ID of the agency.
        /// </summary>
#if !__IOS__
        [DataMember]
#endif
        [JsonProperty("AgtId")]
        public int AgentId
        {
            get { return this.m_AgentId; }
            set { this.Set(ref this.m_AgentId, value); }
        }

        /// <summary>
        /// Gets or sets the ID of the translation type.
        /// </summary>
#if !__IOS__
        [DataMember]
#endif
        public int TranslationTypeId
        {
            get { return this.m_TranslationTypeId; }
            set { this.Set(ref this.m_TranslationTypeId, value); }
        }

        /// <summary>
        /// Gets or sets the code from the external system.
        /// </summary>
#if !__IOS__
        [DataMember]
#endif
        public string PrimaryCode
        {
            get { return this.m_PrimaryCode; }
            set { this.Set(ref this.m_PrimaryCode, value); }
        }

        /// <summary>
        /// Gets or sets the second code if necessary. Not all translation types require a secondary code.
        /// </summary>
#if !__IOS__
        [DataMember]
#endif
        public string SecondaryCode
        {
            get { return this.m_SecondaryCode; }
            set { this.Set(ref this.m_SecondaryCode, value); }
        }
    }
}
