/*
 * Holds an insured party's mailing address as string parts, with County where HomeAddress and
 * MailingAddress carry a ZIP extension. Every property reads its field directly and writes through
 * the inherited Set helper. The two-argument constructor passes its tracking flags on to
 * ChangeTrackingRoot.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class InsuredAddress : ChangeTrackingRoot
    {
        #region Fields
        private string _mailingAddress;
        private string _secondaryMailingAddress;
        private string _city;
        private string _state;
        /// <summary>
        /// A plain string, so no numeric parsing or range check happens here and the caller's text
        /// is kept exactly as given.
        /// </summary>
        private string _zipCode;
        private string _county;

        #endregion
        #region Constructors

        public InsuredAddress() { }

        public InsuredAddress(bool trackChanges, bool isIgnorePropertyChanged) :
            base(trackChanges, isIgnorePropertyChanged) { }

        #endregion

        #region Properties
        public string MailingAddress
        {
            get => _mailingAddress;

            set => Set(ref _mailingAddress, value);
        }


        public string SecondaryMailingAddress
        {
            get => _secondaryMailingAddress;

            set => Set(ref _secondaryMailingAddress, value);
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

        public string County
        {
            get => _county;

            set => Set(ref _county, value);
        }
        #endregion


    }
}
