/*
 * Request and response for processing an e-signature event. The request pairs a policy id with an
 * ESignRequestInfo; the response wraps an ESignResponse, which extends Root and adds policy id,
 * nullable success and validity flags, a URL, envelope status and recipients.
 */
using Newtonsoft.Json;
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Esignature.Enum;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Esignature.ProcessEventWithRecipientDetails
{
    public class ProcessEventWithRecipientDetailsRequest
    {
        public int PolicyId { get; set; }
        public ESignRequestInfo ESignRequestInfo { get; set; }
    }

    public class ProcessEventWithRecipientDetailsResponse
    {
        [DataMember]
        public ESignResponse ESignature { get; set; }
    }

    public class ESignResponse : Root
    {
        /// <summary>
        /// Recipients has a private setter, so this constructor is where the list gets created;
        /// callers add to it instead of replacing it.
        /// </summary>
        public ESignResponse()
        {
            this.Recipients = new List<Recipient>();
        }

        [DataMember]
        public int PolicyId { get; set; }

        /// <summary>
        /// Nullable, so a missing result reads null rather than false; Valid below works the same
        /// way.
        /// </summary>
        [DataMember]
        public bool? Success { get; set; }
        
        [DataMember]
        public string Url { get; set; }

        [DataMember]
        public bool? Valid { get; set; }

        [DataMember]
        public IList<Recipient> Recipients { get; private set; }

        [DataMember]
        public string EnvelopeStatus { get; set; }
    }
}
