using AutoMapper;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    /// <summary>
    /// Holds the service's reply to a physical damage restriction check.
    /// </summary>
    public class PhysicalDamageRestrictionsResponse: RestResponseObject<PhysicalDamageRestrictionsRequest>
    {
        /// <inheritdoc/>
        protected override void OnConfigureUnwrap(RestResponseObject.UnwrapConfiguration configuration)
        {
        }

        /// <summary>
        /// Initializes a new instance of the PhysicalDamageRestrictionsResponse class.
        /// </summary>
        /// <param name="request">The request that is being made.</param>
        public PhysicalDamageRestrictionsResponse(PhysicalDamageRestrictionsRequest request)
            : base(request)
        {
        }

        /// <summary>
        /// Builds the response from the raw body alone; the overload below also carries the fault
        /// flag and reason phrase.
        /// </summary>
        public PhysicalDamageRestrictionsResponse(PhysicalDamageRestrictionsRequest request, byte[] data)
            : base(request, data)
        {
        }

        public PhysicalDamageRestrictionsResponse(PhysicalDamageRestrictionsRequest request, byte[] data, bool faulted, string? reasonPhrase)
            : base(request, data, faulted, reasonPhrase)
        {
        }

        /// <summary>
        /// Performs the mapping of individual service reported responses into the
        /// domain/concrete version owned by this client.
        /// </summary>
        private class AutoMapperProfile: Profile
        {
            /// <summary>
            /// Initializes a new instance of the AutoMapperProfile class.
            /// </summary>
            public AutoMapperProfile()
            {
            }
        }
    }
}
