/*
 * Returns rollout rows as a list of AppStateRolloutDetail, along with the shared Successful flag
 * and Messages list. Both lists are created empty at construction and replaced only through
 * SetDirty, so a response with no rows holds an empty list, not null, unless a caller assigns
 * null.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Response
{
    public class AppStateRolloutsResponse : ChangeTrackingRoot, IBaseResponse
    {
        public AppStateRolloutsResponse() : base() { }

        public AppStateRolloutsResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

        private bool _successful;
        private List<string> _messages = new List<string>();
        /// <summary>
        /// Item changes made through the returned list bypass the setter below.
        /// </summary>
        private List<AppStateRolloutDetail> _appStateRollouts = new List<AppStateRolloutDetail>();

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

        public List<AppStateRolloutDetail> AppStateRollouts
        {
            get
            {
                return _appStateRollouts;
            }
            set
            {
                SetDirty(ref _appStateRollouts, value);
            }
        }
    }
}
