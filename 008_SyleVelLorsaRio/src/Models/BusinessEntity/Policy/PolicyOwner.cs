/*
 * Identifies a policy owner by numeric ID and string person ID, with a relationship to the account
 * holder and a nested ContactInformation. All properties write through the inherited Set helper,
 * and Product holds one of these.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class PolicyOwner : ChangeTrackingRoot
    {
        #region Fields

        private int? _id;
        private string _personId;
        private string _relationshipToAccountHolder;
        /// <summary>
        /// Null after either constructor, so read it only after a caller assigns one.
        /// </summary>
        private ContactInformation _contactInformation;

        #endregion

        #region Constructors

        public PolicyOwner() { }

        public PolicyOwner(bool trackChanges, bool isIgnorePropertyChanged) :
            base(trackChanges, isIgnorePropertyChanged) { }

        #endregion

        #region Properties

        public int? Id
        {
            get => _id;

            set => Set(ref _id, value);
        }

        public string PersonId
        {
            get => _personId;

            set => Set(ref _personId, value);
        }

        public string RelationshipToAccountHolder
        {
            get => _relationshipToAccountHolder;

            set => Set(ref _relationshipToAccountHolder, value);
        }

        public ContactInformation ContactInformation
        {
            get => _contactInformation;

            set => Set(ref _contactInformation, value);
        }

        #endregion
    }
}
