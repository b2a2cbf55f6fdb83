
/*
 * Holds one additional-interest entry as a change-tracked model. Each property keeps a private
 * backing field and writes through the inherited Set helper, except Address, the one property that
 * holds a nested HomeAddress object, which writes through SetDirty.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class AdditionalInterestsInfo : ChangeTrackingRoot
    {
        private string _name;
        private HomeAddress _address;
        private string _type;
        private int? _additionalInterestNumber;
        private int? _unitNumber;
        private string _unitType;

        /// <summary>
        /// This is used to create a new instance of AdditionalInterestsInfo
        /// </summary>
        public AdditionalInterestsInfo() { }
        /// <summary>
        /// Forwards both flags to the base unchanged. No nested object is created here, so Address
        /// stays null until a value is assigned, whichever constructor is used.
        /// </summary>
        public AdditionalInterestsInfo(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        { }
        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }
        public string Type
        {
            get => _type;
            set => Set(ref _type, value);
        }
        public string UnitType
        {
            get => _unitType;
            set => Set(ref _unitType, value);
        }
        public HomeAddress Address
        {
            get => _address;
            set => SetDirty(ref _address, value);
        }       
        public int? AdditionalInterestNumber
        {
            get => _additionalInterestNumber;
            set => Set(ref _additionalInterestNumber, value);
        }
        public int? UnitNumber
        {
            get => _unitNumber;
            set => Set(ref _unitNumber, value);
        }
        
        
        
    }

}
