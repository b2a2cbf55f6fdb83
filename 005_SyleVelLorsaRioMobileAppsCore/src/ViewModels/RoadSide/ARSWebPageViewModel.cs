/*
 * Shows a roadside assistance web page. The title comes from the roadside resource string, and
 * when the screen is navigated to, a string passed as navigation data becomes the web view's
 * source once the base initialisation has finished.
 */
using System.Threading.Tasks;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide
{
    public class ARSWebPageViewModel : PolicyBaseViewModel
    {
        private string _webViewSource;
        [Reactive]
        public string WebViewSource
        {
            get => _webViewSource;
            set 
            {
                // Returns early when the value is unchanged, so assigning the same URL again
                // raises no change notification.
                if (string.Equals(_webViewSource, value)) { return; }
                this.RaiseAndSetIfChanged(ref _webViewSource, value);
                this.RaisePropertyChanged(nameof(WebViewSource));
            } 
        }
        
        public ARSWebPageViewModel(
            ILoggingService l,
            IEssentialsWrapper essentials,
            IPopUpHelper p,
            INavigationService n,
            IMessagingCenterWrapper m,
            IConnectivityChecks c,
            IDCardService idc
        ) : base(l, essentials, p, n, m, c, idc)
        {
            Title = Resources.AppResources.RoadSideAssistanceTitle;
        }
        
        public override async Task Init(NavModel initData)
        {
            // The base Init runs first. A null or non-string payload fails the pattern match below
            // and leaves the source as it was.
            await base.Init(initData);
            
            //if the passed data is string -> update webview source
            if (initData.Data is string url)
            {
                WebViewSource = url;
            }
        }
    }
}
