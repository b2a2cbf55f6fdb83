/*
 * Returns a bridge URL with its page name, token and instance identifiers, plus a success flag and
 * messages, as a change-tracking response. The strings and the flag are stored through Set with a
 * true flag and their property name; only Messages uses SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Account
{
    public class GetBridgeURLResponse : ChangeTrackingRoot, IBaseResponse
    {
        bool _successful;
        string _bridgeURL;
        string _pageName;
        /// <summary>
        /// Initialized empty, so Messages reads as an empty list, not null, until replaced.
        /// </summary>
        List<string> _messages = new List<string>();
        string _tokenID;
        string _instanceID;

        public GetBridgeURLResponse() : base()
        {
        }

        public GetBridgeURLResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        public bool Successful
        {
            get
            {
                return _successful;
            }
            set
            {
                Set(ref _successful, value, true, "Successful");
            }
        }

        public List<string> Messages
        {
            get { return _messages; }
            // Adding to the list changes it in place without going through this setter.
            set { SetDirty(ref _messages, value, "Messages"); }
        }

        /// <summary>
        /// The string fields start null and stay null unless assigned.
        /// </summary>
        public string BridgeURL
        {
            get
            {
                return _bridgeURL;
            }
            set
            {
                Set(ref _bridgeURL, value, true, "BridgeURL");
            }
        }
        public string TokenID
        {
            get
            {
                return _tokenID;
            }
            set
            {
                Set(ref _tokenID, value, true, "TokenID");
            }
        }
        public string InstanceID
        {
            get
            {
                return _instanceID;
            }
            set
            {
                Set(ref _instanceID, value, true, "InstanceID");
            }
        }

        public string PageName
        {
            get
            {
                return _pageName;
            }
            set
            {
                Set(ref _pageName, value, true, "PageName");
            }
        }
    }
}
