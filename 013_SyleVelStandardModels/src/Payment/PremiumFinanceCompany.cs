/*
 * Holds a premium finance company as a serializable change-tracking model: a company name plus a
 * nested address and phone record. The name is assigned through the base Set helper with a true
 * flag. The two nested objects are replaced through SetDirty instead.
 */
using System;
using SyleVel.Standard.Models.Common;

namespace SyleVel.Standard.Models.Payment
{
    [Serializable]
    public class PremiumFinanceCompany : ChangeTrackingRoot
    {
        private string _companyName = default;

        private Address _address = default;
        private PhoneInfo _phoneInfo = default;

        public PremiumFinanceCompany()
            : base()
        {
        }

        public PremiumFinanceCompany(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        {
            // Both children get the same two flags the parent was built with. The parameterless
            // constructor creates neither, so on that path Address and PhoneInfo stay null until
            // they are assigned.
            _address = new Address(trackChanges, isIgnorePropertyChanged);
            _phoneInfo = new PhoneInfo(trackChanges, isIgnorePropertyChanged);
        }

        public Address Address
        {
            get { return _address; }
            set { SetDirty(ref _address, value, nameof(Address)); }
        }

        public string CompanyName
        {
            get { return _companyName; }
            set { Set(ref _companyName, value, true, nameof(CompanyName)); }
        }

        public PhoneInfo PhoneInfo
        {
            get { return _phoneInfo; }
            set { SetDirty(ref _phoneInfo, value, nameof(PhoneInfo)); }
        }
    }
}
