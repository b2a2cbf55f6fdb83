/*
 * Two small results keyed by a nullable policy id: one lists e-signature recipients, the other
 * holds a URL.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Esignature
{
    public class ESignatureInfo
    {
        public int? PolicyId { get; set; }
        public List<Recipient> Recipients { get; set; }
    }
    public class EsignatureUrlInfo
    {
        public int? PolicyId { get; set; }
        public string Url { get; set; }
    }
}
