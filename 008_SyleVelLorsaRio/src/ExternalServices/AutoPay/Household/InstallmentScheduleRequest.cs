using System;

namespace SyleVel.LorsaRio.ExternalServices.AutoPay.Household
{
    /// <summary>
    /// Represents a request to retrieve an AutoPay FI installment schedule.
    /// </summary>
    public class InstallmentScheduleRequest
    {
        /// <summary>
        /// Gets or sets the policy identifier.
        /// </summary>
        public int PolicyID { get; set; }

        /// <summary>
        /// Gets or sets the payment method.
        /// </summary>
        public string PaymentMethod { get; set; }

        /// <summary>
        /// Gets or sets the user.
        /// </summary>
        public String User { get; set; }

        /// <summary>
        /// Gets or sets the desired draft day.
        /// </summary>
        public int DesiredDraftDay { get; set; }
    }
}
