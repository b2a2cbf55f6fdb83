
namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class Beneficiary : ChangeTrackingRoot
    {
        /// <summary>
        /// AllocationPercent is nullable decimal. Nothing here checks its range or that the
        /// beneficiaries add up to a whole.
        /// </summary>
        private decimal? _allocationPercent;
        private int? _id;
        /// <summary>
        /// PersonId is a string while Id is a nullable int, so the two identifiers are not
        /// interchangeable.
        /// </summary>
        private string _personId;
        private string _relationshipToAccountHolder;
        /// <summary>
        /// ContactInformation is not initialised here, so it is null until assigned in both
        /// constructors.
        /// </summary>
        private ContactInformation _contactInformation;
        
        /// <summary>
        /// This is used to create a new instance of Beneficiary
        /// </summary>
        public Beneficiary()
        {
            
        }
        public Beneficiary(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
            
        }
        /// <summary>
        /// This Indicates the percentage allocated for beneficiary payout(s)
        /// </summary>
        public decimal? AllocationPercent
        {
            get => _allocationPercent;
            set => Set(ref _allocationPercent, value);
        }
        /// <summary>
        /// This is beneficiary identifier in the system
        /// </summary>
        public int? Id
        {
            get => _id;
            set => Set(ref _id, value);
        }
        /// <summary>
        /// This is the id of the person in the system
        /// </summary>
        public string PersonId
        {
            get => _personId;
            set => Set(ref _personId, value);
        }
        /// <summary>
        /// This is the beneficiaries relationship to the primary user
        /// </summary>
        public string RelationshipToAccountHolder
        {
            get => _relationshipToAccountHolder;
            set => Set(ref _relationshipToAccountHolder, value);
        }
        /// <summary>
        /// SetDirty is used for classes or objects that require additional details to verify detects. 
        /// It also assists in sending only the related properties as opposed to all the properties for a class or object
        /// This is the contact information
        /// </summary>
        public ContactInformation ContactInformation
        {
            get => _contactInformation;
            set => SetDirty(ref _contactInformation, value);
        }
    }

}
