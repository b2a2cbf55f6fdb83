/*
 * Reports the outcome of a feature save through just the Successful flag and a Messages list; no
 * saved data comes back with it.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Response
{
    public class AppFeatureSaveResponse : ChangeTrackingRoot, IBaseResponse
    {
        public AppFeatureSaveResponse() : base() { }

        public AppFeatureSaveResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

        private bool _successful;
        /// <summary>
        /// Starts empty rather than null, so a new response can take messages at once; replacing
        /// the whole list goes through SetDirty.
        /// </summary>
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
    }
}
