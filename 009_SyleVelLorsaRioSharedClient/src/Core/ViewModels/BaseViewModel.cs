using System.Collections.ObjectModel;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility;
namespace SyleVel.LorsaRio.Shared.Client.Core.ViewModels
{
    public abstract class BaseViewModel : BindableObject, IBaseViewModel
    {
        public bool IsBusy { get; set; }
        /// <summary>
        /// Returns the alternate brand only for the "JALTARIX" app, compared ignoring case. Only the
        /// first related app is checked. For any other app, or a null or empty list, it returns
        /// empty.
        /// </summary>
        public string GetAltBrandNameForThisApp(ObservableCollection<AppPlatformUrl> relatedApps, string appName = "")
        {
            if (!string.Equals(appName, "JALTARIX", StringComparison.OrdinalIgnoreCase) || relatedApps is null || !relatedApps.Any()) { return string.Empty; }
            var altBrandName = "Custom360";
            if (string.Equals(relatedApps[0].ApplicationName, altBrandName, StringComparison.OrdinalIgnoreCase)) { return altBrandName; }
            return string.Empty;
        }

        public ObservableCollection<string> Messages { get; set; } = new ObservableCollection<string>();
    }
}
