/*
 * Builds the vehicles section header as a label styled from a resource, with text bound to its
 * binding context.
 */
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Coverages;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls;
using Microsoft.Maui;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls.Internals;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Coverages;

[XamlFilePath("Views/Policies/Coverages/OtherCoveragesView.xaml")]
public partial class OtherCoveragesView : BasePage<OtherCoveragesViewModel>
{
    private static object CreateVehiclesHeader()
    {
        var label = new Label();
        // Dynamic lookup, so replacing the resource restyles the label.
        label.SetDynamicResource(VisualElement.StyleProperty, "SectionHeaderStyle1");
        label.SetBinding(Label.TextProperty, "VehiclesTitle");
        return label;
    }

    /// <summary>
    /// Each read creates a new template, and each instantiation builds a fresh label.
    /// </summary>
    private static DataTemplate VehiclesHeaderTemplate => new DataTemplate(CreateVehiclesHeader);
}
