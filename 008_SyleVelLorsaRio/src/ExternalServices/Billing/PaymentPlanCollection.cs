using System.Collections.Generic;
using System.Collections.ObjectModel;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Billing
{
    /// <summary>
    /// Strongly-typed collection object that contains <see cref="PaymentPlanOption"/> objects.
    /// </summary>
    [JsonArray]
    public class PaymentPlanCollection : Collection<PaymentPlanOption>
    {
        /// <summary>
        /// Adds an enumerable collection of <see cref="PaymentPlanOption"/> objects to the collection.
        /// </summary>
        /// <param name="range">
        /// Non-null enumerable collection of <see cref="PaymentPlanOption"/> objects.
        /// </param>
        public void AddRange(IEnumerable<PaymentPlanOption> range)
        {
            // A null range is ignored rather than throwing, so callers may pass an absent list.
            if (range == null)
            {
                return;
            }

            foreach (var paymentPlan in range)
            {
                // Add goes through Collection<T>, so any InsertItem override runs for each item.
                Add(paymentPlan);
            }
        }
    }
}
