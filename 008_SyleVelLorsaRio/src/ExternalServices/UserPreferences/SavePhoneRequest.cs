namespace SyleVel.LorsaRio.ExternalServices.UserPreferences
{
    /// <summary>
    /// No validation attributes; callers must fill fields.
    /// </summary>
    public class SavePhoneRequest
    {
        /// <summary>
        /// Gets or sets the customer phone number.
        /// </summary>
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Gets or sets a policy number.
        /// </summary>
        public int PolicyId { get; set; }

        /// <summary>
        /// Gets or sets a phone type.
        /// </summary>
        public string PhoneType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to opt in or out of service texts.
        /// </summary>
        public bool ServiceTexts { get; set; }

        /// <summary>
        /// Gets or sets a priority.
        /// </summary>
        public int Priority { get; set; }
    }
}
