using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    /// <summary>
    /// Scalar names go through Set, while nested addresses, phones and Dob go through SetDirty.
    /// </summary>
    public class ContactInformation : ChangeTrackingRoot
    {
        private string _firstName;
        private string _lastName;
        private string _middleName;
        private string _emailAddress;
        
        private DateTime? _dob;
        
        private HomeAddress _homeAddress;
        private GaragingAddress _garagingAddress;
        private MailingAddress _mailingAddress;
        /// <summary>
        /// The phone list starts empty in both constructors, so PhoneNumbers is non-null unless it
        /// is set to null.
        /// </summary>
        private List<PhoneNumber> _phoneNumbers = new List<PhoneNumber>();

        /// <summary>
        /// This is used to create a new instance of ContactInformation
        /// </summary>
        public ContactInformation()
        {
            // Home and garaging addresses are created up front, but MailingAddress is not, so it
            // stays null until assigned.
            _homeAddress = new HomeAddress();
            _garagingAddress = new GaragingAddress();
        }
        public ContactInformation(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) 
        {
            // The child addresses get the same tracking flags as the contact record.
            _homeAddress = new HomeAddress(trackChanges, isIgnorePropertyChanged);
            _garagingAddress = new GaragingAddress(trackChanges, isIgnorePropertyChanged);
        }
        /// <summary>
        /// This the first name for a person applying for a policy
        /// </summary>
        public string FirstName
        {
            get => _firstName;
            set => Set(ref _firstName, value);
        }
        /// <summary>
        /// This the last name for a person applying for a policy
        /// </summary>
        public string LastName
        {
            get => _lastName;
            set => Set(ref _lastName, value);
        }
        public string MiddleName
        {
            get => _middleName;
            set => Set(ref _middleName, value);
        }
        public string EmailAddress
        {
            get => _emailAddress;
            set => Set(ref _emailAddress, value);
        }        
        /// <summary>
        /// This is the homeAddress for a person applying for a policy
        /// </summary>
        public HomeAddress HomeAddress
        {
            get => _homeAddress;
            set => SetDirty(ref _homeAddress, value);
        }
        /// <summary>
        /// This is the garagingAddress for a person applying for a policy
        /// </summary>
        public GaragingAddress GaragingAddress
        {
            get => _garagingAddress;
            set => SetDirty(ref _garagingAddress, value);
        }
        /// <summary>
        /// This is the mailingAddress for a person applying for a policy
        /// </summary>
        public MailingAddress MailingAddress
        {
            get => _mailingAddress;
            set => SetDirty(ref _mailingAddress, value);
        }
        /// <summary>
        /// SetDirty is used for classes or objects that require additional details to verify detects. 
        /// It also assists in sending only the related properties as opposed to all the properties for a class or object
        /// </summary>
        public List<PhoneNumber> PhoneNumbers
        {
            get => _phoneNumbers;
            // SetDirty tracks replacement of the whole list, not changes made to its items
            // afterwards.
            set => SetDirty(ref _phoneNumbers, value);
        }
        public DateTime? Dob
        {
            get => _dob;
            // Dob is a nullable value type yet goes through SetDirty, unlike the other scalar
            // members, which use Set.
            set => SetDirty(ref _dob, value);
        }        
    }
}
