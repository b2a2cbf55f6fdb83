/*
 * Records the URL that belongs to an application name and platform pair, as a change-tracked model
 * with three string properties.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.AppUtility
{
    public class AppPlatformUrl : ChangeTrackingRoot
    {
        public AppPlatformUrl() : base() { }

        /// <summary>
        /// Passes both flags straight to the base class; the parameterless constructor leaves their
        /// values to the base.
        /// </summary>
        public AppPlatformUrl(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

        private string _applicationName;
        private string _platform;
        private string _url;

        public string ApplicationName
        {
            get
            {
                return _applicationName;
            }
            set
            {
                Set(ref _applicationName, value);
            }
        }

        public string Platform
        {
            get
            {
                return _platform;
            }
            set
            {
                Set(ref _platform, value);
            }
        }

        public string Url
        {
            get
            {
                return _url;
            }
            // Assigns through Set rather than the field so base-class tracking sees the change;
            // the URL's format is not checked here.
            set
            {
                Set(ref _url, value);
            }
        }
    }
}
