using System.ComponentModel.DataAnnotations;

namespace SyleVel.LorsaRio.ExternalServices.Billing
{
    /// <summary>
    /// Defines methods and properties associated with request to retrieve available payment plans that are associated
    /// with a specified policy.
    /// </summary>
    public class PaymentPlansRequest : RestRequestObject
    {
        /// <summary>
        /// Gets or sets a value identifying the policy term.
        /// </summary>
        public int PolicyTermId { get; set; }

        /// <summary>
        /// The on validating
        /// </summary>
        /// <param name="context">
        /// The context
        /// </param>
        /// <param name="results">
        /// The results
        /// </param>

        protected override void OnValidating(ValidationContext context, System.Collections.Generic.IList<ValidationResult> results)
        {
            // Zero and negative term ids are rejected; the message names policyId, not
            // PolicyTermId.
            if (PolicyTermId < 1)
            {
                results.Add(new ValidationResult("The provided policyId is invalid."));
            }

            // Runs after the local check, so base rules add their results after this one.
            base.OnValidating(context, results);
        }
    }
}
