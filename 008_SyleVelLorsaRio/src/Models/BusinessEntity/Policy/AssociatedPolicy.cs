
/*
 * Groups a product, its latest endorsement and contact details for an associated policy, each a
 * change-tracked child written through SetDirty. Both constructors create all three children, so
 * none of these properties is null on a new instance.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class AssociatedPolicy : ChangeTrackingRoot
    {
        private Product _product;
        private LatestEndorsementInfo _currentEndorsement;
        private ContactInformation _contactInformation;

        /// <summary>
        /// This is used to create a new instance of AssociatedPolicy
        /// </summary>
        public AssociatedPolicy()
        {
            // Fields are set directly, which bypasses SetDirty during construction.
            _contactInformation = new ContactInformation();
            _currentEndorsement = new LatestEndorsementInfo();
            _product = new Product();
        }
        public AssociatedPolicy(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) 
        {
            // Passing the flags on reaches beyond this level: the ContactInformation constructor
            // hands them again to its HomeAddress and GaragingAddress, though it leaves its
            // MailingAddress null.
            _contactInformation = new ContactInformation(trackChanges, isIgnorePropertyChanged);
            _currentEndorsement = new LatestEndorsementInfo(trackChanges, isIgnorePropertyChanged);
            _product = new Product(trackChanges, isIgnorePropertyChanged);
        }
        public ContactInformation ContactInformation
        {
            get => _contactInformation;
            set => SetDirty(ref _contactInformation, value);
        }
        public LatestEndorsementInfo CurrentEndorsement
        {
            get => _currentEndorsement;
            set => SetDirty(ref _currentEndorsement, value);
        }        
        public Product Product
        {
            get => _product;
            set => SetDirty(ref _product, value);
        }        
    }
}
