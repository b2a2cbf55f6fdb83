/*
 * Holds the result of evaluating one rating rule as a serializable change-tracking record. It
 * carries the rule's number, level, transaction type and action code, and evaluation and effective
 * dates. Its override and stop permissions are split by inside or outside free look, plus a
 * new-business-term pair. It links to a driver, a vehicle and a secondary vehicle.
 */
using System;

namespace SyleVel.Standard.Models.Rating
{
    [Serializable]
    public class RuleEvaluation : ChangeTrackingRoot
    {
        public RuleEvaluation()
            : base()
        {
        }

        public RuleEvaluation(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        {
            // RuleInclusion is always built with false and true here, whatever flags this
            // constructor received. The parameterless constructor leaves it null.
            RuleInclusion = new RuleInclusion(false, true);
        }

        /// <summary>
        /// Every property below is an auto-property, so assignments skip the base Set helpers.
        /// </summary>
        public string ActionCode { get; set; }

        public int DriverId { get; set; }

        public DateTime EffectiveDate { get; set; }

        public bool IsOverridableInsideFreeLook { get; set; }

        public bool IsStoppableInsideFreeLook { get; set; }

        public bool IsOverridableOutsideFreeLook { get; set; }

        public bool IsStoppableOutsideFreeLook { get; set; }

        public DateTime EvaluationDate { get; set; }

        public int Id { get; set; }
        public bool IsOverridable { get; set; }

        public bool IsOverridableInNewBusinessTerm { get; set; }
        public bool IsStoppableInNewBusinessTerm { get; set; }
        public int OverriddenBy { get; set; }

        public string ProductVersion { get; set; }

        public bool IsCompletedRuleAction { get; set; }

        public RuleInclusion RuleInclusion { get; set; }

        public string RuleLevel { get; set; }
        public string RuleNumber { get; set; }
        public string RuleTransactionType { get; set; }
        public int SecondaryVehicleId { get; set; }

        public bool IsStoppable { get; set; }

        public int VehicleId { get; set; }
    }
}
