/*
 * Holds a message produced for a rule as a serializable change-tracking record, with string rule
 * number and overridable and stoppable flags.
 */
using System;

namespace SyleVel.Standard.Models.Rating
{
    [Serializable]
    public class RuleMessage : ChangeTrackingRoot
    {
        public RuleMessage()
            : base()
        {
        }

        public RuleMessage(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        public bool IsOverridable { get; set; }
        public bool IsStoppable { get; set; }
        public string Message { get; set; }
        public string RuleNumber { get; set; }
    }
}
