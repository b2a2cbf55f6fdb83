using System;
using SyleVel.Standard.Models.Enums;

namespace SyleVel.Standard.Models.Common
{
    /// <summary>
    /// Address Class
    /// </summary>
    [Serializable]
    public class Address : ChangeTrackingRoot
    {
        /// <summary>
        /// Every property setter goes through ChangeTrackingRoot.Set with the field by ref, the new
        /// value, true and its own name, so the edit reaches change tracking and property-changed
        /// listeners.
        /// </summary>
        private string _id;
        /// <summary>
        /// AddressId is a Guid and Id is a string; the two are held and set separately, and this
        /// class never derives one from the other.
        /// </summary>
        private Guid _addressId;
        /// <summary>
        /// AddressCategory tells a home address from a mailing address, so one holder can keep more
        /// than one Address.
        /// </summary>
        private AddressCategoryEnum _addressCategory;
        private string _city;
        private string _county;
        private string _country;
        private StateEnum _state;
        private string _streetAddress;
        private string _streetAddress2;
        /// <summary>
        /// This flag only records how the address was entered: from a geo-location suggestion the
        /// agent picked, or typed by hand.
        /// </summary>
        private bool _isSystemSuggestedAddress;
        private string _township;
        /// <summary>
        /// OptionalBooleanEnum stands in for bool here so that an unanswered city-limits question
        /// stays apart from a plain yes or no.
        /// </summary>
        private OptionalBooleanEnum _isWithinCityLimits;
        private string _zip;
        /// <summary>
        /// Parameterless constructor
        /// </summary>
        public Address()
        {
        }

        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="trackChanges">Track changes on every new edit</param>
        /// <param name="isIgnorePropertyChanged">Events changes for property changed</param>
        public Address(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        /// <summary>
        /// Identifier
        /// </summary>
        public string Id
        {
            get => this._id;
            // The nameof string is the property name passed to listeners, so renaming the property
            // also renames the change they see.
            set => this.Set(ref this._id, value, true, nameof(this.Id));
        }

        /// <summary>
        /// Unique identifier
        /// </summary>
        public Guid AddressId
        {
            get => this._addressId;
            set => this.Set(ref this._addressId, value, true, nameof(this.AddressId));
        }

        /// <summary>
        /// Determines if this address is the home or mailing address
        /// </summary>
        public AddressCategoryEnum AddressCategory
        {
            get => this._addressCategory;
            set => this.Set(ref this._addressCategory, value, true, nameof(this.AddressCategory));
        }

        /// <summary>
        /// City
        /// </summary>
        public string City
        {
            get => this._city;
            set => this.Set(ref this._city, value, true, nameof(this.City));
        }

        /// <summary>
        /// County
        /// </summary>
        public string County
        {
            get => this._county;
            set => this.Set(ref this._county, value, true, nameof(this.County));
        }

        /// <summary>
        /// Country
        /// </summary>
        public string Country
        {
            get => this._country;
            set => this.Set(ref this._country, value, true, nameof(this.Country));
        }

        /// <summary>
        /// State
        /// </summary>
        public StateEnum State
        {
            get => this._state;
            set => this.Set(ref this._state, value, true, nameof(this.State));
        }

        /// <summary>
        /// Street address
        /// </summary>
        public string StreetAddress
        {
            get => this._streetAddress;
            set => this.Set(ref this._streetAddress, value, true, nameof(this.StreetAddress));
        }

        /// <summary>
        /// Street address 2
        /// </summary>
        public string StreetAddress2
        {
            get => this._streetAddress2;
            set => this.Set(ref this._streetAddress2, value, true, nameof(this.StreetAddress2));
        }

        /// <summary>
        /// Flag identifies an system suggested address from geo-location services. The AGENT selects an EXACT ADDRESS match from several returned or manually updated the info. 
        /// </summary>
        public bool IsSystemSuggestedAddress
        {
            get => this._isSystemSuggestedAddress;
            set => this.Set(ref this._isSystemSuggestedAddress, value, true, nameof(this.IsSystemSuggestedAddress));
        }

        /// <summary>
        /// Township
        /// </summary>
        public string Township
        {
            get => this._township;
            set => this.Set(ref this._township, value, true, nameof(this.Township));
        }

        /// <summary>
        /// Is within the city limits
        /// </summary>
        public OptionalBooleanEnum IsWithinCityLimits
        {
            get => this._isWithinCityLimits;
            set => this.Set(ref this._isWithinCityLimits, value, true, nameof(this.IsWithinCityLimits));
        }

        /// <summary>
        /// Zip
        /// </summary>
        public string Zip
        {
            get => this._zip;
            // Zip is held as a string, so leading zeros and any extended form are kept as entered;
            // this class does no format check.
            set => this.Set(ref this._zip, value, true, nameof(this.Zip));
        }
    }
}
