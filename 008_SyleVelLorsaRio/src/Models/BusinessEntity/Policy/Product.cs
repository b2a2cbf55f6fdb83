/*
 * Groups what a product carries: beneficiaries, a benefit selection, coverages, members, core
 * details and a policy owner. Every property assigns through the inherited Set helper. The two
 * constructors initialize different subsets of the fields.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class Product : ChangeTrackingRoot
    {
        #region Fields

        private List<Beneficiary> _beneficiaries;
        private BenefitSelection _benefitSelection;
        private List<Coverage> _coverages;
        private List<Member> _members;
        private CoreDetails _coreProduct;
        private PolicyOwner _policyOwner;


        #endregion

        #region Constructors

        /// <summary>
        /// Creates empty lists and default children, leaving only PolicyOwner null afterwards.
        /// </summary>
        public Product()
        {
            _beneficiaries = new List<Beneficiary>();
            _benefitSelection = new BenefitSelection();
            _coverages = new List<Coverage>();
            _members = new List<Member>();
            _coreProduct = new CoreDetails();
        }

        /// <summary>
        /// Builds only BenefitSelection and CoreDetail with the passed flags. Beneficiaries,
        /// Coverages, Members and PolicyOwner remain null, so callers of this overload must assign
        /// those lists before adding to them.
        /// </summary>
        public Product(bool trackChanges, bool isIgnorePropertyChanged) :
            base(trackChanges, isIgnorePropertyChanged)
        {
            _benefitSelection = new BenefitSelection(trackChanges, isIgnorePropertyChanged);
            _coreProduct = new CoreDetails(trackChanges, isIgnorePropertyChanged);
        }

        #endregion

        #region Properties

        public List<Beneficiary> Beneficiaries
        {
            get => _beneficiaries;

            set => Set(ref _beneficiaries, value);
        }

        public BenefitSelection BenefitSelection
        {
            get => _benefitSelection;

            set => Set(ref _benefitSelection, value);
        }

        public List<Coverage> Coverages
        {
            get => _coverages;

            set => Set(ref _coverages, value);
        }

        public List<Member> Members
        {
            get => _members;

            set => Set(ref _members, value);
        }

        /// <summary>
        /// The property is named CoreDetail while its field is _coreProduct; both refer to the same
        /// CoreDetails object.
        /// </summary>
        public CoreDetails CoreDetail
        {
            get => _coreProduct;
            set => Set(ref _coreProduct, value);
        }

        public PolicyOwner PolicyOwner
        {
            get => _policyOwner;
            set => Set(ref _policyOwner, value);
        }
        #endregion
    }
}
