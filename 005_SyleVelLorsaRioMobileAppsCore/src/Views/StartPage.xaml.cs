using Microsoft.Maui.ApplicationModel;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core.Views;

public partial class StartPage : ContentPage
{
    public StartPage()
    {
        InitializeComponent();
    }

    /// <inheritdoc/>
    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        // Routing is queued on the main thread; the GoToAsync calls are not awaited, so navigation
        // failures are not observed.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            base.OnNavigatedTo(args);
            // Both JALTARIX brands share one login route, and every other brand uses the default
            // route.
            if (App.IsBrandJALTARIX || App.IsBrandJALTARIX360)
            {
                Shell.Current.GoToAsync("//LoginView_JALTARIX");
            }
            else
            {
                Shell.Current.GoToAsync("//LoginView");
            }
        });
    }
}
