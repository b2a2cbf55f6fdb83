/*
 * Returns a JWToken and FNOLUrl for a named application, along with the shared Successful flag and
 * Messages list. The three strings start as null and are assigned through Set, and nothing here
 * checks that they are filled in when Successful is true, so callers need to test them before use.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Claims
{
    public class GetFNOLResponse : ChangeTrackingRoot, IBaseResponse
    {
        public GetFNOLResponse()
            : base()
        {
        }

        public GetFNOLResponse(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        private bool _successful;
        private List<string> _messages = new List<string>();
        /// <summary>
        /// Held as an opaque string; this type neither parses nor validates the token.
        /// </summary>
        private string _JWToken;
        private string _FNOLUrl;
        private string _applicationName;

        public bool Successful
        {
            get
            {
                return _successful;
            }
            set
            {
                Set(ref _successful, value);
            }
        }

        public List<string> Messages
        {
            get
            {
                return _messages;
            }
            set
            {
                // Messages starts as an empty list; replacing it goes through SetDirty, while the
                // scalar properties use Set.
                this.SetDirty(ref _messages, value);
            }
        }

        public string JWToken
        {
            get
            {
                return _JWToken;
            }
            set
            {
                Set(ref _JWToken, value);
            }
        }

        public string FNOLUrl
        {
            get
            {
                return _FNOLUrl;
            }
            set
            {
                Set(ref _FNOLUrl, value);
            }
        }

        public string ApplicationName
        {
            get
            {
                return _applicationName;
            }
            set
            {
                Set(ref _applicationName, value);
            }
        }
    }
}
