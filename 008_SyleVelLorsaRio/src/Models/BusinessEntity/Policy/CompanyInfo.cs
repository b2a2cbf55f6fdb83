
namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    /// <summary>
    /// Each member is a string set through Set, so every change is recorded by the base class.
    /// </summary>
    public class CompanyInfo : ChangeTrackingRoot
    {
        private string _companyName;
        private string _shortCompanyName;
        /// <summary>
        /// Address and MailingAddress are plain strings here, unlike the structured address types
        /// used elsewhere.
        /// </summary>
        private string _address;
        private string _mailingAddress;
        private string _secondaryAddress;
        private string _mailingSecondaryAddress;
        /// <summary>
        /// Both phone numbers are free text with no format enforced.
        /// </summary>
        private string _primaryPhoneNumber;
        private string _secondaryPhoneNumber;
        
        /// <summary>
        /// This is used to create a new instance of CompanyInfo
        /// </summary>
        public CompanyInfo()
        {
        }
        /// <summary>
        /// These flags go straight to ChangeTrackingRoot, and there are no child objects to pass
        /// them to.
        /// </summary>
        public CompanyInfo(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }
        /// <summary>
        /// This is the full company name
        /// </summary>
        public string CompanyName
        {
            get => _companyName;
            set => Set(ref _companyName, value);
        }
        /// <summary>
        /// This is the short company name
        /// </summary>
        public string ShortCompanyName
        {
            get => _shortCompanyName;
            set => Set(ref _shortCompanyName, value);
        }
        /// <summary>
        /// This is the company's address
        /// </summary>
        public string Address
        {
            get => _address;
            set => Set(ref _address, value);
        }
        /// <summary>
        /// This is the company's mailing address
        /// </summary>
        public string MailingAddress
        {
            get => _mailingAddress;
            set => Set(ref _mailingAddress, value);
        }
        /// <summary>
        /// This is the company's secondary address
        /// </summary>
        public string SecondaryAddress
        {
            get => _secondaryAddress;
            set => Set(ref _secondaryAddress, value);
        }
        /// <summary>
        /// This is the company's secondary mailing address
        /// </summary>
        public string MailingSecondaryAddress
        {
            get => _mailingSecondaryAddress;
            set => Set(ref _mailingSecondaryAddress, value);
        }
        /// <summary>
        /// This is the company's primary phone number
        /// </summary>
        public string PrimaryPhoneNumber
        {
            get => _primaryPhoneNumber;
            set => Set(ref _primaryPhoneNumber, value);
        }
        /// <summary>
        /// This is the company's second phone number
        /// </summary>
        public string SecondaryPhoneNumber
        {
            get => _secondaryPhoneNumber;
            set => Set(ref _secondaryPhoneNumber, value);
        }

    }

}
