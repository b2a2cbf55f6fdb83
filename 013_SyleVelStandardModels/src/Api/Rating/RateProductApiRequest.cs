/*
 * Product rating request: a CoreContainer, a CancellationMethods value and whether to run the
 * billing engine.
 */
using SyleVel.Standard.Models.Enums;

namespace SyleVel.Standard.Models.Api.Rating
{
    public class RateProductApiRequest
    {
        public CoreContainer Container { get; set; }

        public CancellationMethods CancelMethod { get; set; }

        public bool IsRunBillingEngine { get; set; }
    }
}
