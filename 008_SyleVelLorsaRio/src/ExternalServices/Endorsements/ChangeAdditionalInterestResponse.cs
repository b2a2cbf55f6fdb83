/*
 * Typed response for a change-additional-interest call that adds settable CorrelationId, Errors,
 * IsSuccessful and Messages properties. Both constructors forward to the base class, one with the
 * request alone and one also with the buffer, fault flag and reason phrase.
 */
namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    public class ChangeAdditionalInterestResponse : RestResponseObject<ChangeAdditionalInterestRequest>
    {
        public string CorrelationId { get; set; }

        public string[] Errors { get; set; }

        public bool IsSuccessful { get; set; }

        public string[] Messages { get; set; }

        public ChangeAdditionalInterestResponse(ChangeAdditionalInterestRequest request) : base(request)
        {
        }

        public ChangeAdditionalInterestResponse(ChangeAdditionalInterestRequest request, byte[] buffer, bool faulted, string reasonPhrase)
            : base(request, buffer, faulted, reasonPhrase)
        {
        }
    }
}
