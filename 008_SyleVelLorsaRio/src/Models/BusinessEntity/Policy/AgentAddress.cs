/*
 * Carries one agent address as a change-tracked model. Every write, including the AddressType
 * enum, goes through the inherited Set helper, and there are no nested objects, so SetDirty is not
 * used.
 */
using SyleVel.LorsaRio.Models.Enums;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class AgentAddress : ChangeTrackingRoot
    {
        private string _address;
        private string _secondaryAddress;
        private string _city;
        private string _state;
        private string _zipCode;
        private AddressType _addressType;

        /// <summary>
        /// This is used to create a new instance of AgentAddress
        /// </summary>
        public AgentAddress()
        {
        }
        /// <summary>
        /// Passes the tracking flags straight to ChangeTrackingRoot. AgentDetails stores instances
        /// of this type both as a single address and in a list.
        /// </summary>
        public AgentAddress(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) 
        {
        }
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
        /// <summary>
        /// AddressType is a non-nullable enum, so an unset instance reads as the enum's default
        /// member rather than null.
        /// </summary>
        public AddressType AddressType
        {
            get => _addressType;
            set => Set(ref _addressType, value);
        }

    }

}
