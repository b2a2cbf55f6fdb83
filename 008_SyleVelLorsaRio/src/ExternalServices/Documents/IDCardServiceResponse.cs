/*
 * ID card service reply: a success flag and message list around a Response holding a Guid job id
 * and a print status.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.ExternalServices.Documents
{
    public class IDCardServiceResponse
    {
        public Boolean IsSuccessful { get; set; }
        public List<string> Messages { get; set; }
        public Response Value { get; set; }
    }

    public class Response
    {
        public Guid JobId { get; set; }
        public string PrintSubmissionStatus { get; set; }
    }
}
