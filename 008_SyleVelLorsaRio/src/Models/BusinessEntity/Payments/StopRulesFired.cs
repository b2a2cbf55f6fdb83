/*
 * Describes one fired stop rule as a change-tracking object holding a rule number and a
 * description as strings. Both setters call Set with a true third argument. The constructors
 * forward to ChangeTrackingRoot, and the second passes its tracking flags through.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments
{
    public class StopRulesFired : ChangeTrackingRoot
    {
        public StopRulesFired() : base() { }
        public StopRulesFired(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

        #region Public / Protected Methods

        #endregion Public / Protected Methods

        #region Public / Protected Properties

        /// <summary>
        /// Because RuleNumber is a string, ordinal comparison is textual: for example, "10" sorts
        /// before "9".
        /// </summary>
        private string _ruleNumber;
        public string RuleNumber
        {
            get { return _ruleNumber; }
            set { Set(ref _ruleNumber, value, true); }
        }
        private string _ruleDescription;
        public string RuleDescription
        {
            get { return _ruleDescription; }
            set { Set(ref _ruleDescription, value, true); }
        }

        #endregion Public / Protected Properties
    }
}
