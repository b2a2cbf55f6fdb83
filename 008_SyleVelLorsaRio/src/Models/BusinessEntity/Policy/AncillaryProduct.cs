/*
 * Aggregates the parts of an ancillary product as a change-tracked root, with every property
 * holding a nested object or list and writing through SetDirty. Both constructors create
 * CoreDetails, SubData and BenefitSelection up front, while Beneficiaries, Coverages and Members
 * start null.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class AncillaryProduct : ChangeTrackingRoot
    {        
        private CoreDetails _coreDetails;
        private SubData _subData;
        private List<Beneficiary> _beneficiaries;
        private BenefitSelection _benefitSelection;
        private List<Coverage> _coverages;
        private List<Member> _members;

        /// <summary>
        /// This is used to create a new instance Ancillary product
        /// </summary>
        public AncillaryProduct()
        {
            // These instances are assigned to the backing fields directly, so the SetDirty setters
            // are not run during construction.
            _coreDetails = new CoreDetails();
            _subData = new SubData();
            _benefitSelection = new BenefitSelection();
        }
        public AncillaryProduct(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) 
        {
            // Each child receives the same two flags as this object, so the nested models start
            // with matching tracking settings.
            _coreDetails = new CoreDetails(trackChanges, isIgnorePropertyChanged);
            _subData = new SubData(trackChanges, isIgnorePropertyChanged);
            _benefitSelection = new BenefitSelection(trackChanges, isIgnorePropertyChanged);
        }
        public CoreDetails CoreDetails
        {
            get => _coreDetails;
            set => SetDirty(ref _coreDetails, value);
        }
        public SubData SubData
        {
            get => _subData;
            set => SetDirty(ref _subData, value);
        }
        /// <summary>
        /// Replacing the list runs SetDirty. Changes made to items inside the list do not pass
        /// through this setter.
        /// </summary>
        public List<Beneficiary> Beneficiaries
        {
            get => _beneficiaries;
            set => SetDirty(ref _beneficiaries, value);
        }
        public BenefitSelection BenefitSelection
        {
            get => _benefitSelection;
            set => SetDirty(ref _benefitSelection, value);
        }
        public List<Coverage> Coverages
        {
            get => _coverages;
            set => SetDirty(ref _coverages, value);
        }
        public List<Member> Members
        {
            get => _members;
            set => SetDirty(ref _members, value);
        }
    }
}
