/*
 * Holds a rule inclusion entry as a serializable change-tracking record: an action state, a rule
 * group, an active flag and an int rule number.
 */
using System;

namespace SyleVel.Standard.Models.Rating
{
    [Serializable]
    public class RuleInclusion : ChangeTrackingRoot
    {
        public RuleInclusion()
            : base()
        {
        }

        public RuleInclusion(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        public string ActionState { get; set; }
        public string RuleGroup { get; set; }
        public bool IsActive { get; set; }
        public int RuleNumber { get; set; }
    }
}
