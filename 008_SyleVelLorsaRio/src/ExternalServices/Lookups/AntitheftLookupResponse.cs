/*
 * Wraps the raw response bytes and fault status from an antitheft lookup together with the request
 * that produced them.
 */
#nullable disable
using System;

namespace SyleVel.LorsaRio.ExternalServices.Lookups
{
    public class AntitheftLookupResponse : RestResponseObject
    {
        public AntitheftLookupRequest Request { get; private set; }

        public AntitheftLookupResponse(AntitheftLookupRequest request, byte[] buffer, bool faulted, string faultReason)
            : base(buffer, faulted, faultReason)
        {
            // Throws on a null request, so Request is never null once the object exists.
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            Request = request;
        }
    }
}
