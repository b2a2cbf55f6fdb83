/*
 * Returns a list of AppNameFeature items, each a feature name with its enabled flag, together with
 * the shared Successful flag and Messages list. Both lists start empty, so a result with no
 * features still gives callers a list to iterate.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Response
{
    public class AppNameFeatureResponse : ChangeTrackingRoot, IBaseResponse
    {
        public AppNameFeatureResponse() : base() { }

        public AppNameFeatureResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

        private bool _successful;
        private List<string> _messages = new List<string>();
        private List<AppNameFeature> _appNameFeatures = new List<AppNameFeature>();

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

        public List<AppNameFeature> AppNameFeatures
        {
            get
            {
                return _appNameFeatures;
            }
            set
            {
                // Only a whole-list replacement passes through SetDirty; adding to or removing
                // from the returned list does not call this setter.
                SetDirty(ref _appNameFeatures, value);
            }
        }
    }
}
