/*
 * Reports the result of a rollout action through two separate booleans, Successful and
 * ActionSuccessful, next to the Messages list. Both default to false and are set independently, so
 * one can be true while the other is false.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Response
{
    public class AppStateRolloutActionResponse : ChangeTrackingRoot, IBaseResponse
    {
        public AppStateRolloutActionResponse() : base() { }

        public AppStateRolloutActionResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

        private bool _successful;
        private bool _actionSuccessful;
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

        public bool ActionSuccessful
        {
            get
            {
                return _actionSuccessful;
            }
            set
            {
                // Read together with Successful, since neither flag implies the other.
                Set(ref _actionSuccessful, value);
            }
        }
    }
}
