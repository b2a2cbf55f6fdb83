/*
 * Two requests that set a PrefillStatusEnum: one keyed by QuoteNumber, PolicyId and Vin, and one
 * keyed by PrefillDriverId.
 */
using SyleVel.Standard.Models.Container.VendorData.Enums;

namespace SyleVel.Standard.Models.Api.Prefill
{
    public class PrefillAutoStatusApiRequest
    {
        public int QuoteNumber { get; set; }
        public int PolicyId { get; set; }
        public string Vin { get; set; }
        public PrefillStatusEnum NewStatus { get; set; }
    }

    public class PrefillDriverStatusApiRequest
    {
        public int PrefillDriverId { get; set; }
        public PrefillStatusEnum PrefillDriverStatus { get; set; }
    }
}
