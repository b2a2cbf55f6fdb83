using SyleVel.LorsaRio.Models;
using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.ExternalServices.Billing
{
    /// <summary>
    /// Defines the properties associated with an available payment plan.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PaymentPlanOption : DataTransferObject
    {
        /// <summary>
        /// Gets or sets the value identifying the payment plan.
        /// </summary>
        /// <remarks>
        /// This value should be passed back to the service when requesting a payment plan quote.
        /// </remarks>
        [JsonProperty("PayPlanID")]
        public int Key { get; set; }
        
        /// <summary>
        /// Gets or sets the amount of the required down payment expressed as a percentage.
        /// </summary>
        [JsonProperty("DownPaymentPct")]
        public float DownPaymentPercent { get; set; }

        /// <summary>
        /// Gets or sets a value identifying the name of the payment plan.
        /// </summary>
        [JsonProperty("Description")]
        public string Name { get; set; }

        /// <summary>
        /// Gets a value identifying the description of the payment plan, which is derived upon other properties.
        /// </summary>
        public string Description
        {
            // Not marked JsonProperty, so under OptIn serialization it is never written out.
            get
            {
                // Throws NullReferenceException if Name is null, because Equals is called on Name
                // itself.
                if (Name.Equals("pay in full", StringComparison.InvariantCultureIgnoreCase))
                {
                    return
                        $"A {TotalMonths} month term {Name}";
                }

                // Example: 12 months, "monthly", 16.7 and 5 gives "A 12 month term paid monthly
                // with 16.7% initial down payment and 5 additional installments."
                return
                    $"A {TotalMonths} month term paid {Name} with {DownPaymentPercent}% initial down payment and {NumberOfPayments} additional installments.";
            }
        }

        /// <summary>
        /// Gets or sets a value identifying the total number of months the payment plan covers.
        /// </summary>
        [JsonProperty("TermInMonths")]
        public int TotalMonths { get; set; }

        /// <summary>
        /// Number of additional payment installments the payment plan requires.
        /// </summary>
        [JsonProperty("NumInstallments")]
        public int NumberOfPayments { get; set; }
    }
}
