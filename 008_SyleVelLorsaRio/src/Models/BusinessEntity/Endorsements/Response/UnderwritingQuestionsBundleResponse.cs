/*
 * Underwriting questions for a bundle, returned with a success flag and messages.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response
{
    public class UnderwritingQuestionsBundleResponse : ChangeTrackingRoot, IBaseResponse
    {
        private EndorsementQuestionCollection _Questions = default(EndorsementQuestionCollection);
        private bool _successful = default(bool);
        public bool Successful { get { return _successful; } set { Set(ref _successful, value); } }

        public List<string> Messages
        {
            get { return _messages; }
            set { SetDirty(ref _messages, value); }
        }

        /// <summary>
        /// Questions starts null and is assigned through the inherited Set; nothing here supplies
        /// an empty collection, so readers must check for null.
        /// </summary>
        public EndorsementQuestionCollection Questions
        {
            get { return _Questions; }
            set { Set(ref _Questions, value); }
        }

        private List<string> _messages = new List<string>();
    }
}
