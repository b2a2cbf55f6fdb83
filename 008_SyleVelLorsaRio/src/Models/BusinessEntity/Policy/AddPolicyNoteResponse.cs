/*
 * Result of adding a policy note, holding a success flag, a message list and the note's details.
 * The success flag is written through the inherited Set helper and the list and nested object
 * through SetDirty, never by assigning the field directly.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class AddPolicyNoteResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;
        private List<string> _messages = new List<string>();
        private PolicyNoteInfo _policyNoteInfo;
        public AddPolicyNoteResponse()
        {
            _policyNoteInfo = new PolicyNoteInfo();
        }
        /// <summary>
        /// Passes the same two flags to the nested PolicyNoteInfo, so the note details are built
        /// with the settings of their parent response.
        /// </summary>
        public AddPolicyNoteResponse(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        {
            _policyNoteInfo = new PolicyNoteInfo(trackChanges, isIgnorePropertyChanged);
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

        public PolicyNoteInfo PolicyNoteInfo
        {
            get
            {
                return _policyNoteInfo;
            }

            set
            {
                this.SetDirty(ref _policyNoteInfo, value);
            }
        }
    }
}
