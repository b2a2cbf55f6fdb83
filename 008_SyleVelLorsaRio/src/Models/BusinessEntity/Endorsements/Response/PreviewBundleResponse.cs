/*
 * Preview result for a bundle, returning its content as a read-only collection of strings.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response
{
    public class PreviewBundleResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful = default(bool);
        public bool Successful { get { return _successful; } set { Set(ref _successful, value); } }

        public List<string> Messages
        {
            get { return _messages; }
            set { SetDirty(ref _messages, value); }
        }

        /// <summary>
        /// The backing field is named _Info, but its public name is Content; it starts null and is
        /// assigned through Set.
        /// </summary>
        private IReadOnlyCollection<string> _Info = default(IReadOnlyCollection<string>);
        public IReadOnlyCollection<string> Content { get { return _Info; } set { Set(ref _Info, value); } }

        private List<string> _messages = new List<string>();
    }
}
