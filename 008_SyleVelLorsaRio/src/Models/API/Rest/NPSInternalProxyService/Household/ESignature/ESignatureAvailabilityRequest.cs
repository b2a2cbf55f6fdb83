using System;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household.ESignature
{
    /// <summary>
    /// Asks whether e-signature is offered for a firm, form, product and version in a state as of a
    /// rating date.
    /// </summary>
    public class ESignatureAvailabilityRequest
    {
        public int FirmId { get; set; }
        public string Form { get; set; }
        public string Product { get; set; }
        public string ProductVersion { get; set; }
        public DateTime RatingDate { get; set; }
        public string State { get; set; }
    }
}
