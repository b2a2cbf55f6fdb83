/*
 * Reply to an endorsement load. It derives from the non-generic RestResponseObject, so it keeps
 * its request itself; the short constructor reports success with an empty reason phrase.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    public class EndorsementLoadResponse : RestResponseObject
    {
        public EndorsementLoadRequest Request { get; private set; }

        /// <summary>
        /// Left empty, so no start path or mapping profile is added, unlike the default-coverages
        /// reply.
        /// </summary>
        protected override void OnConfigureUnwrap(UnwrapConfiguration configuration) { }

        public EndorsementLoadResponse(EndorsementLoadRequest request, byte[] buffer)
            : this(request, buffer, false, string.Empty) { }

        public EndorsementLoadResponse(EndorsementLoadRequest request, byte[] buffer, bool faulted, string reasonPhrase)
            : base(buffer, faulted, reasonPhrase)
        {
            if (request == null) throw new ArgumentNullException(nameof(request));

            Request = request;
        }
    }
}
