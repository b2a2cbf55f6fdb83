using SyleVel.Standard.Models.Enums;

namespace SyleVel.Standard.Models.Common
{
    /// <summary>
    /// A line of business of the quote; its product decides the vehicle rules.
    /// </summary>
    [Serializable]
    public class LineOfBusiness : ChangeTrackingRoot
    {
        ProductEnum _product;

        public LineOfBusiness()
        {
        }

        public LineOfBusiness(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        public ProductEnum Product { get => _product; set => Set(ref _product, value); }
    }
}
