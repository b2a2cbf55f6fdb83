/*
 * Result carrying billing details for a policy alongside the shared success flag and messages.
 * Scalars are written through Set and the message list and nested details through SetDirty, as in
 * the other tracked responses.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class BillingDetailsResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;
        private List<string> _messages = new List<string>();
        private BillingDetails _billingDetailsinfo;

        /// <summary>
        /// A new response starts with an empty BillingDetails object rather than null, so callers
        /// can fill it in directly.
        /// </summary>
        public BillingDetailsResponse()
        {
            _billingDetailsinfo = new BillingDetails();
        }

        /// <summary>
        /// The tracked form also hands its flags to the nested BillingDetails.
        /// </summary>
        public BillingDetailsResponse(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        {
            _billingDetailsinfo = new BillingDetails(trackChanges, isIgnorePropertyChanged);
        }

        public bool Successful
        {
            get { return _successful; }
            set { this.Set(ref _successful, value); }
        }

        public List<string> Messages
        {
            get { return _messages; }
            set { this.SetDirty(ref _messages, value); }
        }

        public BillingDetails BillingDetails
        {
            get
            {
                return _billingDetailsinfo;
            }
            set
            {
                this.SetDirty(ref _billingDetailsinfo, value);
            }
        }
    }
}
