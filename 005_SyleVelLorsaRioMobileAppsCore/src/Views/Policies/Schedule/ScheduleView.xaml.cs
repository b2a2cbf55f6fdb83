/*
 * Shows a popup that dims the page beneath, takes its view model from the app's service container,
 * hands it the given config and closes when the background is tapped.
 */
using SyleVel.LorsaRio.MobileApps.Core.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using Mopups.Pages;
using Microsoft.Maui.Graphics;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.PopUps;
using SyleVel.LorsaRio.MobileApps.Core.Views.PopUps;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Schedule;

public partial class ScheduleView : ReactivePopupPage<PopUpViewModel>
{
    public ScheduleView(PopUpConfigModel configModel)
     {
        InitializeComponent();
        // Alpha 0.8 leaves the page beneath visible through 80% opaque black.
        BackgroundColor = new Color(0, 0, 0, 0.8f);
        // GetService returns null rather than throwing when PopUpViewModel is unregistered.
        var vm = App.Services.GetService<PopUpViewModel>();
        BindingContext = vm;
        BindingContext = vm;
        ViewModel!.ConfigModel = configModel;
        CloseWhenBackgroundIsClicked = true;
        this.BackgroundClicked += IDCardErrorMessagePopUpView_BackgroundClicked;
    }

    private void IDCardErrorMessagePopUpView_BackgroundClicked(object? sender, System.EventArgs e)
    {
    }
}
