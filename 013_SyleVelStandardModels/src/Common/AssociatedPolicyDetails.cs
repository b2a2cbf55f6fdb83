using System;
using SyleVel.Standard.Models.Enums;

namespace SyleVel.Standard.Models.Common
{
    /// <summary>
    /// Associated policy details
    /// </summary>
    public class AssociatedPolicyDetails : ChangeTrackingRoot
    {
        /// <summary>
        /// Each link to another policy is a nullable int, so null means this policy has no such
        /// link and 0 is not used as "none".
        /// </summary>
        private int? _copyOfPolicyId;
        /// <summary>
        /// ImportedDate, ImportSource, ImportPolicyId and ImportBatch only describe an imported
        /// policy and are expected to be set together.
        /// </summary>
        private DateTime? _importedDate;
        private string _importSource;
        private int? _importPolicyId;
        private int? _importBatch;
        private int? _renewalOfPolicyId;
        /// <summary>
        /// RenewalOfPolicy holds the provider's policy number as text, while RenewalOfPolicyId
        /// holds a numeric id; both may be set at once.
        /// </summary>
        private string _renewalOfPolicy;
        private int? _rewriteOfPolicyId;
        /// <summary>
        /// The documented limit of four letters for this suffix is not checked in the setter, so
        /// any string is stored.
        /// </summary>
        private string _renewalOfPolicySuffix;

        /// <summary>
        /// Parameterless Constructor
        /// </summary>
        public AssociatedPolicyDetails()
        {
        }

        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="trackChanges">Track changes on every new edit</param>
        /// <param name="isIgnorePropertyChanged">Events changes for property changed</param>
        public AssociatedPolicyDetails(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        /// <summary>
        /// A number which identifies the provider's imported policy, from which this policy is a copy.
        /// Populated for providers in PA and NY.
        /// </summary>
        public int? CopyOfPolicyId
        {
            get => this._copyOfPolicyId;
            // Setters here use the same ChangeTrackingRoot.Set call as Address, so every link
            // change is tracked and raised under the property's name.
            set => this.Set(ref this._copyOfPolicyId, value, true, nameof(this.CopyOfPolicyId));
        }

        /// <summary>
        /// The date the policy was imported into the SyleVel system to create this Unissued Policy.
        /// Populated for providers in PA and NY.
        /// </summary>
        public DateTime? ImportedDate
        {
            get => this._importedDate;
            set => this.Set(ref this._importedDate, value, true, nameof(this.ImportedDate));
        }

        /// <summary>
        /// The import batch used to import the policy from the provider's system (PA and NY).
        /// Used for reporting.
        /// Populated for providers in PA and NY.
        /// </summary>
        public int? ImportBatch
        {
            get => this._importBatch;
            set => this.Set(ref this._importBatch, value, true, nameof(this.ImportBatch));
        }

        /// <summary>
        /// A unique policy identifier from the original imported provider's policy (PA and NY).
        /// Populated for providers in PA and NY.
        /// </summary>
        public int? ImportPolicyId
        {
            get => this._importPolicyId;
            set => this.Set(ref this._importPolicyId, value, true, nameof(this.ImportPolicyId));
        }

        /// <summary>
        /// Identifies the system used to import the existing quote (PA and NY).
        /// Populated for providers in PA and NY.
        /// </summary>
        public string ImportSource
        {
            get => this._importSource;
            set => this.Set(ref this._importSource, value, true, nameof(this.ImportSource));
        }

        /// <summary>
        /// The provider's policy number for this as a renewal from a previous policy.
        /// Used for NC reporting req. (PA, NC, and NY).
        /// Used for MSI where provider has existing policy number.
        /// </summary>
        public string RenewalOfPolicy
        {
            get => this._renewalOfPolicy;
            set => this.Set(ref this._renewalOfPolicy, value, true, nameof(this.RenewalOfPolicy));
        }

        /// <summary>
        /// A number which identifies the provider's policy, which will be used to validate and service the rewritten policy (NC).
        /// </summary>
        public int? RenewalOfPolicyId
        {
            get => this._renewalOfPolicyId;
            set => this.Set(ref this._renewalOfPolicyId, value, true, nameof(this.RenewalOfPolicyId));
        }

        /// <summary>
        /// An optional suffix which will be combined with the Policy Number to provide a unique
        /// identifier when the policy is selected from the provider's system.                       
        /// The suffix can only contain up to 4 alphabetical characters (NC).
        /// </summary>
        public string RenewalOfPolicySuffix
        {
            get => this._renewalOfPolicySuffix;
            set => this.Set(ref this._renewalOfPolicySuffix, value, true, nameof(this.RenewalOfPolicySuffix));
        }

        /// <summary>
        /// The provider's policy number for this as a rewrite of a previous policy.
        /// Used for NC reporting req.
        ///(PA, NC, and NY).
        /// </summary>
        public int? RewriteOfPolicyId
        {
            // Despite its summary text, RewriteOfPolicyId is an int? id and not a policy number
            // string.
            get => this._rewriteOfPolicyId;
            set => this.Set(ref this._rewriteOfPolicyId, value, true, nameof(this.RewriteOfPolicyId));
        }
    }
}
