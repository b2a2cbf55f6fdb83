/*
 * Rate change result for a policy. Details are exposed as Info, assigned through the inherited Set
 * and null until filled, beside the success flag and messages.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response
{
    public class PolicyRateChangeResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful = default(bool);
        private PolicyRateChangeInfo _Info = default(PolicyRateChangeInfo);

        public bool Successful { get { return _successful; } set { Set(ref _successful, value); } }

        public List<string> Messages
        {
            get { return _messages; }
            set { SetDirty(ref _messages, value); }
        }

        public PolicyRateChangeInfo Info
        {
            get { return _Info; }
            set { Set(ref _Info, value); }
        }

        private List<string> _messages = new List<string>();
    }
}
