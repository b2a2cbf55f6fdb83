/*
 * Result of applying coverages: a success flag, messages that start empty, and the bundle.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response
{
    public class ApplyCoveragesBundleResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful = default(bool);
        public bool Successful { get { return _successful; } set { Set(ref _successful, value); } }

        public List<string> Messages
        {
            get { return _messages; }
            set { SetDirty(ref _messages, value); }
        }

        /// <summary>
        /// Bundle is a plain auto-property; assigning it does not go through the inherited Set.
        /// </summary>
        public EndorsementBundle Bundle { get; set; }

        private List<string> _messages = new List<string>();
    }
}
