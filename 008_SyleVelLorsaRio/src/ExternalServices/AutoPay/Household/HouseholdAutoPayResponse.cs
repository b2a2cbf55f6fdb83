namespace SyleVel.LorsaRio.ExternalServices.AutoPay.Household
{
    /// <summary>
    /// Defines properties associated with an HOUSEHOLD AutoPay response.
    /// </summary>
    public class HouseholdAutoPayResponse
    {
        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        public bool Status { get; set; }
    }
}
