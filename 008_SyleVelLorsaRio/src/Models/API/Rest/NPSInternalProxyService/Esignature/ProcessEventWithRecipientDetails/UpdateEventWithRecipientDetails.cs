/*
 * Request and response for updating an e-signature event with recipient details for a policy. The
 * response reports a URL token, page, two download-check flags, messages, errors, success, a
 * boolean Value and a recipient list.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Esignature.ProcessEventWithRecipientDetails
{
    public class UpdateEventWithRecipientDetailsRequest
    {
        public int PolicyId { get; set; }
        public string ProduceURL_Source { get; set; }
        public string PopPage { get; set; }
        /// <summary>
        /// Both Recipients lists here start empty rather than null, unless a null is assigned.
        /// </summary>
        public IList<Recipient> Recipients { get; set; } = new List<Recipient>();
    }

    public class UpdateEventWithRecipientDetailsResponse
    {
        public string URLToken { get; set; }
        public string PopPage { get; set; }
        public bool CheckServiceAndDownload_Result { get; set; }
        public bool HasValidatedAndDownloaded { get; set; }
        public List<string> Messages { get; set; }
        public List<string> Errors { get; set; }
        public bool IsSuccessful { get; set; }
        public bool Value { get; set; }
        public IList<Recipient> Recipients { get; set; } = new List<Recipient>();
    }
}
