/*
 * Typed reply for an endorsement commit; its three constructors forward the request, and
 * optionally the raw bytes, fault flag and reason phrase, to RestResponseObject.
 */
namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    public class EndorsementCommitResponse : RestResponseObject<EndorsementCommitRequest>
    {
        public EndorsementCommitResponse(EndorsementCommitRequest request)
            : base(request) { }

        public EndorsementCommitResponse(EndorsementCommitRequest request, byte[] data)
            : base(request, data) { }

        public EndorsementCommitResponse(EndorsementCommitRequest request, byte[] data, bool faulted, string reasonPhrase)
            : base(request, data, faulted, reasonPhrase) { }
    }
}
