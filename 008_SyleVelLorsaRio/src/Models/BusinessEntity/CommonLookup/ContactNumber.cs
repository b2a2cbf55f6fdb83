/*
 * Holds a phone number and an API error message as a change-tracked entity. Both setters route
 * through the base Set with setAsDirty true. The two-flag constructor hands its flags to the base.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup
{
    public class ContactNumber : ChangeTrackingRoot
    {
        #region Private Members

        private string _contactNumber;
        private string _apiError;

        #endregion Private Members

        #region Constructors

        public ContactNumber() { }

        public ContactNumber(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        #endregion Constructors

        public string PhoneNumber { get { return _contactNumber; } set { Set(ref _contactNumber, value, setAsDirty: true); } }
        public string ApiError { get { return _apiError; } set { Set(ref _apiError, value, setAsDirty: true); } }
    }
}
