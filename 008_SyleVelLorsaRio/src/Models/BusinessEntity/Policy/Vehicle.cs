/*
 * Describes one vehicle on a policy: identity fields such as make, model, year and VIN, status
 * flags, a transaction code and a unit number, plus lists of coverages, additional interests and
 * discounts and a garaging address. Scalar and string members are written through Set, and the
 * lists and address through SetDirty. Neither constructor creates the lists or the address, so all
 * four stay null until assigned.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class Vehicle : ChangeTrackingRoot
    {
        private string _type;
        private string _model;
        private string _make;
        /// <summary>
        /// Year and UnitNumber are nullable ints, so an absent value reads null rather than 0.
        /// </summary>
        private int? _year;
        private string _style;
        private string _vehicleIdentificationNumber;
        private string _vinSymbol;
        /// <summary>
        /// The five status flags have three states: null means not supplied, which is distinct from
        /// an explicit false.
        /// </summary>
        private bool? _isInStorage;
        private bool? _isSuspended;
        private bool? _isSelfPropelled;
        private bool? _isRemoved;
        private bool? _isUmbrellaOnly;
        private string _transactionCode;
        private int? _unitNumber;

        /// <summary>
        /// These reference members have no initializers, unlike the lists in the response classes,
        /// so code reading Coverages, AdditionalInterests or Discounts must handle null.
        /// </summary>
        private List<CoreCoverage> _coverages;
        private List<AdditionalInterestsInfo> _additionalInterests;
        private List<Discount> _discounts;
        private GaragingAddress _garagingAddress;

        public Vehicle()
        {
        }

        /// <summary>
        /// The tracked constructor forwards its flags only to the base; it builds no nested lists
        /// or GaragingAddress with matching settings.
        /// </summary>
        public  Vehicle(bool trackChanges, bool isIgnorePropertyChanged)
        : base(trackChanges, isIgnorePropertyChanged) { }


        public string Type
        {
            get { return _type; }
            set { this.Set(ref _type, value); }
        }

        public string Model
        {
            get { return _model; }
            set { this.Set(ref _model, value); }
        }

        public string Make
        {
            get { return _make; }
            set { this.Set(ref _make, value); }
        }

        public int? Year
        {
            get { return _year; }
            set { this.Set(ref _year, value); }
        }

        public string Style
        {
            get { return _style; }
            set { this.Set(ref _style, value); }
        }

        public string VehicleIdentificationNumber
        {
            get { return _vehicleIdentificationNumber; }
            set { this.Set(ref _vehicleIdentificationNumber, value); }
        }
        public string VinSymbol
        {
            get { return _vinSymbol; }
            set { this.Set(ref _vinSymbol, value); }
        }

        public bool? IsInStorage
        {
            get { return _isInStorage; }
            set { this.Set(ref _isInStorage, value); }
        }
        public bool? IsUmbrellaOnly
        {
            get { return _isUmbrellaOnly; }
            set { this.Set(ref _isUmbrellaOnly, value); }
        }

        public bool? IsSuspended
        {
            get { return _isSuspended; }
            set { this.Set(ref _isSuspended, value); }
        }
        public bool? IsSelfPropelled
        {
            get { return _isSelfPropelled; }
            set { this.Set(ref _isSelfPropelled, value); }
        }
        public bool? IsRemoved
        {
            get { return _isRemoved; }
            set { this.Set(ref _isRemoved, value); }
        }
        public string TransactionCode
        {
            get { return _transactionCode; }
            set { this.Set(ref _transactionCode, value); }
        }

        /// <summary>
        /// Assigning a new list goes through SetDirty, but Add or Remove on the returned list never
        /// touches the setter.
        /// </summary>
        public List<CoreCoverage> Coverages
        {
            get { return _coverages; }
            set { this.SetDirty(ref _coverages, value); }
        }

        public List<AdditionalInterestsInfo> AdditionalInterests
        {
            get { return _additionalInterests; }
            set { this.SetDirty(ref _additionalInterests, value); }
        }
        
        public int? UnitNumber
        {
            get { return _unitNumber; }
            set { this.Set(ref _unitNumber, value); }
        }

        public List<Discount> Discounts
        {
            get { return _discounts; }
            set { this.SetDirty(ref _discounts, value); }
        }

        /// <summary>
        /// Held as a single object rather than a list; replacing it goes through SetDirty.
        /// </summary>
        public GaragingAddress GaragingAddress
        {
            get { return _garagingAddress; }
            set { this.SetDirty(ref _garagingAddress, value); }
        }
    }
}
