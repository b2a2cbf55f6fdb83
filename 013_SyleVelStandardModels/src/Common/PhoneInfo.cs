/*
 * Change-tracked phone model; its second constructor passes both tracking flags to
 * ChangeTrackingRoot.
 */
namespace SyleVel.Standard.Models.Common
{
    [Serializable]
    public class PhoneInfo : ChangeTrackingRoot
    {
        public PhoneInfo()
        {
        }

        public PhoneInfo(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }
    }
}
