namespace SyleVel.LorsaRio.ExternalServices.AutoPay.Household
{
    /// <summary>
    /// Check AutoPay Eligibility on HOME Policy.
    /// </summary>
    public class AutoPayEligibilityResponse
    {
        /// <summary>
        /// Indicates whether enrolling in AutoPay is allowed or not.
        /// </summary>
        public bool IsEnrollAutoPayAllowed { get; set; }

        /// <summary>
        /// Indicates whether Update to AutoPay is allowed or not..
        /// </summary>
        public bool IsUpdateAutoPayAllowed { get; set; }

        /// <summary>
        /// Indicates whether AutoPay removal is allowed or not.
        /// </summary>
        public bool IsRemoveAutoPayAllowed { get; set; }
    }
}
