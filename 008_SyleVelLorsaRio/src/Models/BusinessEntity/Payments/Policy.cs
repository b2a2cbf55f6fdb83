/*
 * Holds the identifying numbers of one policy (id, number, suffix, endorsement and quote numbers,
 * product). Every property write goes through the inherited Set, with the backing field passed by
 * reference instead of assigned directly, so the ChangeTrackingRoot base handles each assignment.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments
{
    /// <summary>
    /// A policy touched by an automatic payment operation (the reply's PersonalLinePolicies and
    /// AssociatedPolicies entries).
    /// </summary>
    public class Policy : ChangeTrackingRoot
    {
        public Policy() : base() { }
        /// <summary>
        /// Passes both flags unchanged to the base constructor; the parameterless constructor above
        /// takes the base defaults.
        /// </summary>
        public Policy(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

        private int _policyId;
        public int PolicyId { get => _policyId; set => Set(ref _policyId, value); }

        private string _policyNumber;
        public string PolicyNumber { get => _policyNumber; set => Set(ref _policyNumber, value); }

        private string _policySuffix;
        public string PolicySuffix { get => _policySuffix; set => Set(ref _policySuffix, value); }

        private int _endorsementNumber;
        public int EndorsementNumber { get => _endorsementNumber; set => Set(ref _endorsementNumber, value); }

        private int _quoteNumber;
        public int QuoteNumber { get => _quoteNumber; set => Set(ref _quoteNumber, value); }

        private string _product;
        public string Product { get => _product; set => Set(ref _product, value); }
    }
}
