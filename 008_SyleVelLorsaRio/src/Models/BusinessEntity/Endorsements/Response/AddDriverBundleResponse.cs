/*
 * Result of adding a driver: a success flag, messages that start as an empty list, and the
 * resulting bundle.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response
{
    public class AddDriverBundleResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful = default(bool);
        private EndorsementBundle _Bundle = default(EndorsementBundle);

        public bool Successful { get { return _successful; } set { Set(ref _successful, value); } }

        public List<string> Messages
        {
            get { return _messages; }
            set { SetDirty(ref _messages, value); }
        }

        /// <summary>
        /// Bundle is a plain auto-property, so assigning it does not pass through the base class's
        /// Set the way Successful does.
        /// </summary>
        public EndorsementBundle Bundle { get; set; }

        private List<string> _messages = new List<string>();
    }
}
