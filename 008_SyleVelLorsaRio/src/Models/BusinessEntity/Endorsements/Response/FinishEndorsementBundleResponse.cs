/*
 * Result of finishing an endorsement: the final bundle, the evaluated validation rules, and a
 * derived flag for new incidents.
 */
using System.Collections.Generic;
using System.Linq;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response
{
    public class FinishEndorsementBundleResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful = default(bool);
        public bool Successful { get { return _successful; } set { Set(ref _successful, value); } }

        public List<string> Messages
        {
            get { return _messages; }
            set { SetDirty(ref _messages, value); }
        }

        /// <summary>
        /// Computed on every read from Bundle: it takes drivers flagged New, gathers their
        /// incidents, and is true if any incident is flagged New. A null Bundle gives false, but a
        /// set Bundle needs non-null Policy and Drivers. Example: one existing driver with a New
        /// incident and one New driver with no incidents gives false.
        /// </summary>
        public bool NewIncidentReported => Bundle?.Policy.Drivers.Where(entry => entry.Attributes.HasFlag(DriverAttributesFlag.New))
            .SelectMany(entry => entry.Incidents)
            .Any(entry => entry.Attributes.HasFlag(IncidentAttributesFlag.New)) ?? false;

        private EndorsementBundle _Bundle = default(EndorsementBundle);
        public EndorsementBundle Bundle
        {
            get { return _Bundle; }
            set { Set(ref _Bundle, value); }
        }

        private EvaluatedRuleCollection _Validations = default(EvaluatedRuleCollection);
        public EvaluatedRuleCollection Validations
        {
            get { return _Validations; }
            set { Set(ref _Validations, value); }
        }

        private List<string> _messages = new List<string>();
    }
}
