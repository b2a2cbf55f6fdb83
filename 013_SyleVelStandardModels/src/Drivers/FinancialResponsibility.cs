/*
 * Change-tracked financial responsibility model; its flag constructor forwards both tracking flags
 * to ChangeTrackingRoot unchanged.
 */
namespace SyleVel.Standard.Models.Drivers
{
    [Serializable]
    public class FinancialResponsibility : ChangeTrackingRoot
    {
        public FinancialResponsibility()
        {
        }

        public FinancialResponsibility(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }
    }
}
