/*
 * Result of adding an additional interest. Successful is assigned through the inherited Set and
 * Messages through SetDirty; Messages starts as an empty list, so it is null only if a caller
 * assigns null.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response
{
    public class AddAdditionalInterestBundleResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful = default(bool);
        public bool Successful { get { return _successful; } set { Set(ref _successful, value); } }

        public List<string> Messages
        {
            get { return _messages; }
            set { SetDirty(ref _messages, value); }
        }

        private List<string> _messages = new List<string>();
    }
}
