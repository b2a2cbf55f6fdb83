/*
 * Typed reply for a commit-options call: each constructor passes the originating request, and
 * optionally the raw bytes, fault flag and reason phrase, straight to RestResponseObject.
 */
namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    public class CommitOptionsResponse : RestResponseObject<CommitOptionsRequest>
    {
        public CommitOptionsResponse(CommitOptionsRequest request)
            : base(request) { }

        public CommitOptionsResponse(CommitOptionsRequest request, byte[] data)
            : base(request, data) { }

        public CommitOptionsResponse(CommitOptionsRequest request, byte[] data, bool faulted, string reasonPhrase)
            : base(request, data, faulted, reasonPhrase) { }
    }
}
