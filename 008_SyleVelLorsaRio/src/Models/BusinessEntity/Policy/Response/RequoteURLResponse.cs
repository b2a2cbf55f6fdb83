/*
 * Result of a requote check: whether the policy is eligible and the redirect URL, plus the shared
 * success flag and messages. Each is written through Set, except the message list, which goes
 * through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy.Response
{
    public class RequoteURLResponse : ChangeTrackingRoot,IBaseResponse
    {
        private bool _successful;
        private List<string> _messages = new List<string>();

        private bool _isRequoteEligible;
        private string _reQuoteRedirectURL;

        public RequoteURLResponse() { }
        public RequoteURLResponse(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        {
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

        public bool IsRequoteEligible
        {
            get { return _isRequoteEligible; }
            set { this.Set(ref _isRequoteEligible, value); }
        }

        /// <summary>
        /// Nothing in this class ties the URL to IsRequoteEligible; the two are set independently,
        /// so a consumer has to check both.
        /// </summary>
        public string ReQuoteRedirectURL
        {
            get { return _reQuoteRedirectURL; }
            set { this.Set(ref _reQuoteRedirectURL, value); }
        }

    }
}
