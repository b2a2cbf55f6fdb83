/*
 * URL production result: success flag, both a message list and a single Message, a URL token, and
 * a Value pairing policy id with URL.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Esignature.ProduceEsignatureUrl
{
    public class ProduceEsignatureUrlResponse
    {
        public bool IsSuccessful { get; set; }
        public List<string> Messages { get; set; }
        public string Message { get; set; }
        public string URLToken { get; set; }
        public EsignatureUrlInfo Value { get; set; }
    }
}
