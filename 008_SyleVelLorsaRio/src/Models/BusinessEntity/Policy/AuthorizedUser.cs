
namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class AuthorizedUser : ChangeTrackingRoot
    {
        private string _firstName;
        private string _lastName;
        /// <summary>
        /// This is stored as a number rather than text, so readers must map it to the relationship
        /// it stands for.
        /// </summary>
        private int? _relationshipToPrimaryUser;
        /// <summary>
        /// Each permission is nullable, so null means not specified, which differs from an explicit
        /// false.
        /// </summary>
        private bool? _hasEndorsementPermission;
        private bool? _hasBillingPermission;
        private bool? _hasCancellationPermission;

        /// <summary>
        /// This is used to create a new instance of AuthorizedUser
        /// </summary>
        public AuthorizedUser()
        {
            
        }
        /// <summary>
        /// This is passed straight to ChangeTrackingRoot. The second parameter is spelled
        /// differently from the other models but is passed the same way.
        /// </summary>
        public AuthorizedUser(bool trackChanges, bool isIgnoreChangedProperty) : base(trackChanges, isIgnoreChangedProperty)
        {
            
        }
        /// <summary>
        /// This is the user's first name
        /// </summary>
        public string FirstName
        {
            get => _firstName;
            set => Set(ref _firstName, value);
        }
        /// <summary>
        /// This is the user's last name
        /// </summary>
        public string LastName
        {
            get => _lastName;
            set => Set(ref _lastName, value);
        }
        /// <summary>
        /// This is the type (spouse, son, or daughter) of the relationship between the user and the primary account holder
        /// </summary>
        public int? RelationshipToPrimaryUser
        {
            get => _relationshipToPrimaryUser;
            set => Set(ref _relationshipToPrimaryUser, value);
        }
        /// <summary>
        /// This Indicates whether or not the authorized user has the ability to update policy information
        /// </summary>
        public bool? HasEndorsementPermission
        {
            get => _hasEndorsementPermission;
            set => Set(ref _hasEndorsementPermission, value);
        }
        /// <summary>
        /// This Indicates whether or not the authorized user has the ability to view and make payments for the policy
        /// </summary>
        public bool? HasBillingPermission
        {
            get => _hasBillingPermission;
            set => Set(ref _hasBillingPermission, value);
        }
        /// <summary>
        /// This Indicates whether or not the authorized user has the ability to request a cancellation for the policy
        /// </summary>
        public bool? HasCancellationPermission
        {
            get => _hasCancellationPermission;
            set => Set(ref _hasCancellationPermission, value);
        }
    }
}
