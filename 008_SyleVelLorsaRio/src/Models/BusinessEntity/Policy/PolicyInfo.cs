/*
 * Aggregates a whole policy: contact, core, agent, billing and sub-data sections, the latest
 * endorsement, vehicles, drivers, authorized users, policy-level products, discounts and
 * coverages, lines of business and a household record. Both constructors create the five core
 * sections up front. Vehicles, Drivers and AuthorizedUsers start as empty lists, while the other
 * collections and LatestEndorsementInformation stay null until assigned. Every property except
 * HouseholdPolicyInfo writes through SetDirty.
 */
using System.Collections.Generic;
using SyleVel.LorsaRio.Models.BusinessEntity.Household.Policy;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class PolicyInfo : ChangeTrackingRoot
    {
        #region Fields

        private ContactInformation _contactInformation;

        private LatestEndorsementInfo _latestEndorsementInformation;

        private CoreDetails _coreDetails;

        private AgentDetails _agentDetails;

        private BillingDetails _billingDetails;

        private SubData _subData;

        /// <summary>
        /// Field initializers run before either constructor body, so these three lists are never
        /// null on a new instance and neither constructor needs to create them.
        /// </summary>
        private List<Vehicle> _vehicles = new List<Vehicle>();

        private List<Driver> _drivers = new List<Driver>();

        private List<AuthorizedUser> _authorizedUsers = new List<AuthorizedUser>();

        //Policy Level
        private List<AncillaryProduct> _ancillaryProducts;

        //Policy Level
        private List<Discount> _policyDiscounts;

        //The Household Quote and Policy Data
        private HouseholdPolicyInfo _householdPolicyInfo;

        /// <summary>
        /// Like AncillaryProducts, PolicyDiscounts and LineOfBusinesses, this starts null, so check
        /// for null before enumerating or adding.
        /// </summary>
        private List<CoreCoverage> _policyLevelCoverages;

        private List<LineOfBusiness> _lineOfBusinesses;
        #endregion

        #region Constructors
        /// <summary>
        /// Builds each nested section with its parameterless constructor, matching how this object
        /// itself was created.
        /// </summary>
        public PolicyInfo()
        {
            _contactInformation = new ContactInformation();

            _coreDetails = new CoreDetails();

            _agentDetails = new AgentDetails();

            _billingDetails = new BillingDetails();

            _subData = new SubData();
        }

        public PolicyInfo(bool trackChanges, bool isIgnorePropertyChanged) :
            base(trackChanges, isIgnorePropertyChanged)
        {
            // Each child receives the same two flags this object passed to its base, so the nested
            // sections are created with the same settings as the parent.
            _contactInformation = new ContactInformation(trackChanges, isIgnorePropertyChanged);

            _coreDetails = new CoreDetails(trackChanges, isIgnorePropertyChanged);

            _agentDetails = new AgentDetails(trackChanges, isIgnorePropertyChanged);

            _billingDetails = new BillingDetails(trackChanges, isIgnorePropertyChanged);

            _subData = new SubData(trackChanges, isIgnorePropertyChanged);
        }

        #endregion

        #region Properties

        public ContactInformation ContactInformation
        {
            get => _contactInformation;

            set => SetDirty(ref _contactInformation, value);
        }

        public LatestEndorsementInfo LatestEndorsementInformation
        {
            get => _latestEndorsementInformation;

            set => SetDirty(ref _latestEndorsementInformation, value);
        }


        public CoreDetails CoreDetails
        {
            get => _coreDetails;

            set => SetDirty(ref _coreDetails, value);
        }

        public AgentDetails AgentDetails
        {
            get => _agentDetails;

            set => SetDirty(ref _agentDetails, value);
        }

        public BillingDetails BillingDetails
        {
            get => _billingDetails;

            set => SetDirty(ref _billingDetails, value);
        }

        public SubData SubData
        {
            get => _subData;

            set => SetDirty(ref _subData, value);
        }

        public List<Vehicle> Vehicles
        {
            // The getter returns the live list, so adding or removing vehicles changes it in place
            // without going through SetDirty.
            get => _vehicles;

            set => SetDirty(ref _vehicles, value);
        }

        public List<Driver> Drivers
        {
            get => _drivers;

            set => SetDirty(ref _drivers, value);
        }

        public List<AuthorizedUser> AuthorizedUsers
        {
            get => _authorizedUsers;

            set => SetDirty(ref _authorizedUsers, value);
        }


        //Policy Level
        public List<AncillaryProduct> AncillaryProducts
        {
            get => _ancillaryProducts;

            set => SetDirty(ref _ancillaryProducts, value);
        }

        //Policy Level
        public List<Discount> PolicyDiscounts
        {
            get => _policyDiscounts;

            set => SetDirty(ref _policyDiscounts, value);
        }

        //The Household Quote and Policy Data
        public HouseholdPolicyInfo HouseholdPolicyInfo
        {
            get => _householdPolicyInfo;

            // Written through Set, unlike every other property of this class, which uses SetDirty.
            // Switching helpers changes which base-class method runs on assignment.
            set => Set(ref _householdPolicyInfo, value);
        }

        public List<CoreCoverage> PolicyLevelCoverages
        {
            get => _policyLevelCoverages;

            set => SetDirty(ref _policyLevelCoverages, value);
        }

        public List<LineOfBusiness> LineOfBusinesses
        {
            get => _lineOfBusinesses;
            set => SetDirty(ref _lineOfBusinesses, value);
        }
        #endregion


    }
}
