/*
 * Holds the answer to an auto-pay eligibility check: a correlation id, a success flag, a boolean
 * Value with the result itself, and two string lists, Messages and Errors. Each scalar goes
 * through Set and each list through SetDirty, both inherited from ChangeTrackingRoot. Both
 * constructors are empty, and the two-flag one only forwards its change-tracking settings to the
 * base.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments
{
    public class AutoPayEligibilityResponse : ChangeTrackingRoot, IBaseResponse
    {
        public AutoPayEligibilityResponse() { }
        public AutoPayEligibilityResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }
       
       
        private string _correlationId;
        public string CorrelationId { get => _correlationId; set => this.Set(ref _correlationId, value); }

        private bool _successful;
        public bool Successful { get => _successful; set => this.Set(ref _successful, value); }

        private List<string> _messages = new List<string>();
        public List<string> Messages
        {
            get => _messages;
            set => SetDirty(ref _messages, value);
        }

        /// <summary>
        /// Separate from Successful: Successful reports whether the call worked, while Value
        /// carries the answer it returned.
        /// </summary>
        private bool _value;
        public bool Value 
        {
            get => _value; 
            set => Set(ref _value, value);
        }

        /// <summary>
        /// A second list kept apart from Messages; both start empty rather than null.
        /// </summary>
        private List<string> _errors = new List<string>();
        public List<string> Errors
        {
            get => _errors;
            set => SetDirty(ref _errors, value);
        }
    }
}
