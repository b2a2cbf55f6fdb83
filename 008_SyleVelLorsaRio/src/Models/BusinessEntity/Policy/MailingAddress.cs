/*
 * Holds a mailing address: street, city, state and ZIP parts plus a country and an optional
 * expiration date. Each property reads its field and writes through the inherited Set helper. The
 * two-argument constructor forwards its tracking flags to ChangeTrackingRoot.
 */
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class MailingAddress : ChangeTrackingRoot
    {
        #region Fields

        private string _address;
        private string _secondaryAddress;
        private string _city;
        private string _state;
        private string _zipCode;
        /// <summary>
        /// Stored apart from ZipCode and neither validated nor combined with it here.
        /// </summary>
        private string _zipExtension;
        private string _country;
        /// <summary>
        /// Nullable, so an address with no expiration holds null. Nothing here checks this value
        /// against the current date or drops expired addresses.
        /// </summary>
        private DateTime? _expirationDate;
        #endregion

        #region Constructors

        public MailingAddress() { }

        public MailingAddress(bool trackChanges, bool isIgnorePropertyChanged) :
            base(trackChanges, isIgnorePropertyChanged) { }

        #endregion

        #region Properties
        public string Address
        {
            get => _address;

            set => Set(ref _address, value);
        }


        public string SecondaryAddress
        {
            get => _secondaryAddress;

            set => Set(ref _secondaryAddress, value);
        }

        public string City
        {
            get => _city;

            set => Set(ref _city, value);
        }

        public string State
        {
            get => _state;

            set => Set(ref _state, value);
        }

        public string ZipCode
        {
            get => _zipCode;

            set => Set(ref _zipCode, value);
        }

        public string ZipExtension
        {
            get => _zipExtension;

            set => Set(ref _zipExtension, value);
        }

        public string Country
        {
            get => _country;

            set => Set(ref _country, value);
        }

        public DateTime? ExpirationDate
        {
            get => _expirationDate;
            set => Set(ref _expirationDate, value);
        }
        #endregion

    }
}
