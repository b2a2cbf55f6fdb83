/*
 * Returns whether a single feature is enabled, along with the shared Successful flag and Messages
 * list. Enabled and Successful are independent and both default to false, so a false Enabled on
 * its own does not show whether the response was ever filled in.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Response
{
    public class AppFeatureResponse : ChangeTrackingRoot, IBaseResponse
    {
        public AppFeatureResponse() : base() { }

        public AppFeatureResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

        private bool _successful;
        private bool _enabled;
        private List<string> _messages = new List<string>();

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
                SetDirty(ref _messages, value);
            }
        }

        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                // Set separately from Successful; neither setter changes the other.
                Set(ref _enabled, value);
            }
        }
    }
}
