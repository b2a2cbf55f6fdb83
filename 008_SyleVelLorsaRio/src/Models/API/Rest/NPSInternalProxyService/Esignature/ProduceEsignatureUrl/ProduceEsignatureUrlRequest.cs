/*
 * Request to produce an e-signature URL for a policy, naming the page and sources, whether to show
 * a signature-required popup, the recipients, and tracking tags.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Esignature.ProduceEsignatureUrl
{
    public class ProduceEsignatureUrlRequest
    {
        public int PolicyId { get; set; }
        public string PopPage { get; set; }
        public string ProduceURL_Source { get; set; }
        public string Source { get; set; }
        public bool ShowSignatureRequiredPopup { get; set; }
        public List<Recipient> Recipients { get; set; }
        /// <summary>
        /// A list of pairs rather than a dictionary, so repeated keys are allowed and order is
        /// kept.
        /// </summary>
        public List<KeyValuePair<string, string>> TrackingTagValues { get; set; }
    }
}
