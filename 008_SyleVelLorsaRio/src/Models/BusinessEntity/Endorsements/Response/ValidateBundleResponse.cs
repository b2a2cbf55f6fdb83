/*
 * Validation result for a bundle; the evaluated rules are exposed as Value, with the backing field
 * _Info.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response
{
    public class ValidateBundleResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful = default(bool);
        private EvaluatedRuleCollection _Info = default(EvaluatedRuleCollection);
        public bool Successful { get { return _successful; } set { Set(ref _successful, value); } }

        public List<string> Messages
        {
            get { return _messages; }
            set { SetDirty(ref _messages, value); }
        }

        /// <summary>
        /// Value starts null and is assigned through the inherited Set, so callers check it for
        /// null before reading the rules.
        /// </summary>
        public EvaluatedRuleCollection Value
        {
            get { return _Info; }
            set { Set(ref _Info, value);  }
        }

        private List<string> _messages = new List<string>();
    }
}
