using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.PopUps;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.PopUps;

/// <summary>
/// Popupview for common use instead of standard displayalert
/// </summary>
public partial class GenericPopUpView : ReactivePopupPage<PopUpViewModel>
{
    /// <summary>
    /// Constructor for the view
    /// </summary>
    /// <param name="configModel"></param>
    public GenericPopUpView(PopUpConfigModel configModel)
    {
        InitializeComponent();
        // Black at 0.8 alpha gives the dimmed backdrop behind the dialog.
        BackgroundColor = new Color(0,0,0,0.8f);
        // PopUpViewModel
        BindingContext = App.Services.GetService<PopUpViewModel>();
        // Must follow the BindingContext assignment; ViewModel is read from the resolved view
        // model, so setting ConfigModel earlier would target nothing.
        ViewModel.ConfigModel = configModel;

        //Close popup when background is clicked
        CloseWhenBackgroundIsClicked = true;
        // CloseWhenBackgroundIsClicked set here overrides the False in the XAML, since
        // InitializeComponent runs first.
        BackgroundClicked += GenericPopUpView_BackgroundClicked;
        
    }

    private void GenericPopUpView_BackgroundClicked(object? sender, EventArgs e)
    {
    }
}
