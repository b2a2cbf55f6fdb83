/*
 * Holds one feature flag, a feature name paired with an on or off value, as a change-tracked
 * model. Both setters pass through the inherited Set helper instead of writing the fields, so
 * whatever the base class does on assignment applies to each.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.AppUtility
{
    public class AppNameFeature : ChangeTrackingRoot
    {
        public AppNameFeature() : base() { }

        public AppNameFeature(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

        private string _feature;
        private bool _enabled;

        public string Feature
        {
            get
            {
                return _feature;
            }
            set
            {
                Set(ref _feature, value);
            }
        }

        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                Set(ref _enabled, value);
            }
        }
    }
}
