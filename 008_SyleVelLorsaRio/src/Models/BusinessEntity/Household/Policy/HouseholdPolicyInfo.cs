/*
 * Models a household policy as a list of core coverages plus a list of insured properties, each
 * property with its own coverages, address, deductibles, cost and premium. Both classes derive
 * from the change-tracking base: lists go through SetDirty, and single values, the address
 * included, go through Set. No constructor creates a list, so Coverages and Properties stay null
 * until assigned.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Extentions.Common;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using System;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Household.Policy
{
    public class HouseholdPolicyInfo : ChangeTrackingRoot
    {
        /// <summary>
        /// Left null by the parameterless constructor, so callers must assign a list before adding
        /// coverages.
        /// </summary>
        private List<CoreCoverage> _coverages;
        private List<PropertyInfo> _properties;


        public HouseholdPolicyInfo() { }

        public List<CoreCoverage> Coverages
        {
            get { return _coverages; }
            set { SetDirty(ref _coverages, value); }
        }

        public List<PropertyInfo> Properties
        {
            get { return _properties; }
            set { SetDirty(ref _properties, value); }
        }
    }

    public class PropertyInfo : ChangeTrackingRoot
    {
        #region Private members
        private List<CoreCoverage> _coverages;
        private HomeAddress _address; 

        private int _id;      
        private string _type;      
        private string _strutureForm;      
        /// <summary>
        /// Nullable amounts let null mean that no value was supplied, separate from a real 0; for
        /// example, AllPerilsDeductible set to 0 and left as null are different states.
        /// </summary>
        private decimal? _allPerilsDeductible;      
        private decimal? _cost;      
        private decimal? _premium;      
        private decimal? _windstormOrHailDeductible;      
        private decimal? _namedStormDeductible;       
        private decimal? _hurricaneDeductible;       
        /// <summary>
        /// Held as text rather than a number, unlike the hurricane deductible.
        /// </summary>
        private string _minimumHurricane;        
        /// <summary>
        /// Plain bools default to false, so a new property reads as neither umbrella-only nor
        /// liability-only.
        /// </summary>
        private bool _umbrellaOnly;      
        private bool _liabilityOnly;
        /// <summary>
        /// A three-state flag: true, false, or null when unset.
        /// </summary>
        private bool? _isRemoved;

        #endregion Private members

        #region Constructor

        public PropertyInfo() { }

        #endregion Constructor

        #region Public properties

        public List<CoreCoverage> Coverages
        {
            get { return _coverages; }
            set { SetDirty(ref _coverages, value); }
        }

        public HomeAddress Address
        {
            get { return _address; }
            set { Set(ref _address, value); }
        }
        /// <summary>
        /// An int, so an unassigned Id reads 0; nothing here checks that ids are unique among a
        /// household's properties.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { Set(ref _id, value); }
        }       

        public string Type
        {
            get { return _type; }
            set { Set(ref _type, value); }
        }       

        public string StrutureForm
        {
            get { return _strutureForm; }
            set { Set(ref _strutureForm, value); }
        }        

        public decimal? AllPerilsDeductible
        {
            get { return _allPerilsDeductible; }
            set { Set(ref _allPerilsDeductible, value); }
        }      

        public decimal? Cost
        {
            get { return _cost; }
            set { Set(ref _cost, value); }
        }
      

        public decimal? Premium
        {
            get { return _premium; }
            set { Set(ref _premium, value); }
        }     

        public decimal? WindstormOrHailDeductible
        {
            get { return _windstormOrHailDeductible; }
            set { Set(ref _windstormOrHailDeductible, value); }
        }
        

        /// <summary>
        /// The hurricane, windstorm or hail, and named storm deductibles are stored separately, and
        /// nothing here relates one to another.
        /// </summary>
        public decimal? HurricaneDeductible
        {
            get { return _hurricaneDeductible; }
            set { Set(ref _hurricaneDeductible, value); }
        }
      
        public string MinimumHurricane
        {
            get { return _minimumHurricane; }
            set { Set(ref _minimumHurricane, value); }
        }      

        public decimal? NamedStormDeductible
        {
            get { return _namedStormDeductible; }
            set { Set(ref _namedStormDeductible, value); }
        }
     
        public bool LiabilityOnly
        {
            get { return _liabilityOnly; }
            set { Set(ref _liabilityOnly, value); }
        }
       
        public bool UmbrellaOnly
        {
            get { return _umbrellaOnly; }
            set { Set(ref _umbrellaOnly, value); }
        } 
        public bool? IsRemoved
        {
            get { return _isRemoved; }
            set { Set(ref _isRemoved, value); }
        }

        #endregion Public properties
    }
}
