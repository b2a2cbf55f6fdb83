/*
 * Result of emailing a welcome letter: a success flag and a message list, written through Set and
 * SetDirty.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Extentions.Common;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Household.Response
{
    public class EmailWelcomeLetterResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;
        /// <summary>
        /// Starts empty, so messages can be added at once; the two-flag constructor only forwards
        /// its tracking flags to the base.
        /// </summary>
        private List<string> _messages = new List<string>();

        public EmailWelcomeLetterResponse() { }

        public EmailWelcomeLetterResponse(bool trackChanges, bool isIgnorePropertyChanged)
               : base(trackChanges, isIgnorePropertyChanged) { }

        public bool Successful
        {
            get { return _successful; }
            set { Set(ref _successful, value); }
        }

        public List<string> Messages
        {
            get { return _messages; }
            set { SetDirty(ref _messages, value); }
        }
    }
}
