/*
 * Endorsement history lookup result. The history collection is exposed as Info, which starts null
 * and is assigned through the inherited Set.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response
{
    public class EndorsementHistoryBundleResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful = default(bool);
        private EndorsementHistoryCollection _Info = default(EndorsementHistoryCollection);

        public bool Successful { get { return _successful; } set { Set(ref _successful, value); } }

        public List<string> Messages
        {
            get { return _messages; }
            set { SetDirty(ref _messages, value); }
        }

        /// <summary>
        /// Callers should check Info for null before iterating, since nothing here creates an empty
        /// collection.
        /// </summary>
        public EndorsementHistoryCollection Info
        {
            get { return _Info; }
            set { Set(ref _Info, value); }
        }

        private List<string> _messages = new List<string>();
    }
}
