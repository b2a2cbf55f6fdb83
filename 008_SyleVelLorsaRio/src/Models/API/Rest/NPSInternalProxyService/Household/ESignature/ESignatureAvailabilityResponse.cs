/*
 * Two flags telling whether e-signature and go-paperless are available.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household.ESignature
{
    public class ESignatureAvailabilityResponse
    {
        public bool ESignatureAvailable { get; set; }
        public bool GoPaperlessAvailable { get; set; }
    }
}
