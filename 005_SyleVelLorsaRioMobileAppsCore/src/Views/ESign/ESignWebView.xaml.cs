/*
 * Page whose constructor builds its XAML layout, then uses the supplied view model as its binding
 * source.
 */
#pragma warning disable CS0618
using Microsoft.Maui.Handlers;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.ESign;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.ESign;

public partial class ESignWebView : BasePage<ESignWebViewModel>
{
    #region cTor
    public ESignWebView(ESignWebViewModel vm)
    {
        InitializeComponent();
        // Set after InitializeComponent, so the child controls built there inherit this context.
        this.BindingContext = vm;
    }
    #endregion
}
