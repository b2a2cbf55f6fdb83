/*
 * Result of starting an endorsement. Unlike the other bundle responses, the bundle is exposed as
 * Info and set through the inherited Set.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response
{
    public class StartEndorsementBundleResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful = default(bool);
        private EndorsementBundle _Info = default(EndorsementBundle);
        public bool Successful { get { return _successful; } set { Set(ref _successful, value); } }
        public List<string> Messages
        {
            get { return _messages; }
            set { SetDirty(ref _messages, value); }
        }
        /// <summary>
        /// Info stays null until assigned, so callers should check Successful and null before using
        /// the bundle.
        /// </summary>
        public EndorsementBundle Info
        {
            get { return _Info; }
            set { Set(ref _Info, value); }
        }
        private List<string> _messages = new List<string>();
    }
}
