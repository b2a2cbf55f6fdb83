/*
 * Holds a home street address as six string parts. Each part is read straight from its field and
 * written through the Set helper inherited from ChangeTrackingRoot. The two-argument constructor
 * forwards its tracking flags to that base, and the parameterless one calls the base's
 * parameterless constructor.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class HomeAddress : ChangeTrackingRoot
    {
        #region Fields

        private string _address;
        private string _secondaryAddress;
        private string _city;
        private string _state;
        private string _zipCode;
        /// <summary>
        /// Kept apart from ZipCode. Nothing here joins the two or checks their length or format, so
        /// callers build the full postal code themselves.
        /// </summary>
        private string _zipExtension;

        #endregion

        #region Constructors

        public HomeAddress() { }

        public HomeAddress(bool trackChanges, bool isIgnorePropertyChanged) :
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

        #endregion
    }
}
