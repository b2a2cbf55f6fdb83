/*
 * Request carrying a policy id, and a response whose Value lists that policy's e-signature
 * recipients with a success flag and messages.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Esignature.GetEsignatureStatusByPolicyId
{
    public class GetEsignatureStatusByPolicyIdRequest
    {
        public int PolicyId { get; set; }
    }

    public class GetEsignatureStatusByPolicyIdResponse
    {
        public bool IsSuccessful { get; set; }
        public List<string> Messages { get; set; }
        public ESignatureInfo Value { get; set; }
    }
}
