using System;

namespace SyleVel.LorsaRio.ExternalServices.Billing
{
    /// <summary>
    /// Encapsulates the result from the generic RESTful service requesting available payment plans based upon a policy
    /// term.
    /// </summary>
    public class PaymentPlansResponse : RestResponseObject<PaymentPlansRequest>
    {
        /// <summary>
        /// Descendant classes may override this to further configure unwrapping.
        /// </summary>
        /// <param name="configuration">
        /// The configuration.
        /// </param>
        protected override void OnConfigureUnwrap(UnwrapConfiguration configuration)
        {
            // An empty start path unwraps from the root, since this reply is a bare array of
            // payment plans.
            configuration.StartPath = string.Empty;
            // Called after setting StartPath so base configuration sees the empty path.
            base.OnConfigureUnwrap(configuration);
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentPlansResponse"/> class.
        /// </summary>
        /// <param name="request">
        /// Originating request object.
        /// </param>
        /// <param name="buffer">
        /// Buffer retrieved from the service response.
        /// </param>
        /// <param name="faulted">
        /// Boolean value indicating if the response is faulted or not.
        /// </param>
        /// <param name="faultReason">
        /// Service provided fault message.
        /// </param>
        public PaymentPlansResponse(PaymentPlansRequest request, byte[] buffer, bool faulted, string faultReason)
            : base(request, buffer, faulted, faultReason)
        {
        }
    }
}
