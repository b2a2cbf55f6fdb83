using CommunityToolkit.Maui.Layouts;
using SyleVel.LorsaRio.MobileApps.Core.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Converters;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.GoPaperless;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.GoPaperless;

public partial class GoPaperlessView : BasePage<GoPaperlessViewModel>
{
    /// <summary>
    /// Page for the paperless sign-up screen; all state, validation and commands live in the
    /// injected view model, which becomes the binding context.
    /// </summary>
    public GoPaperlessView(GoPaperlessViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        //we need to toggle this to ensure the text is properly formatted with line breaks and HTML encoding
        GoPaperlessURL.TextType = Microsoft.Maui.TextType.Html;
        // Ending on Text leaves the label in plain-text mode after the Html pass.
        GoPaperlessURL.TextType = Microsoft.Maui.TextType.Text;
    }
}
