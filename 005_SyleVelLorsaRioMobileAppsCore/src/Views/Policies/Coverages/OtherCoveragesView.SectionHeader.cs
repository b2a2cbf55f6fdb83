/*
 * Builds a label for a section header, styled from the app's resources and showing the item it is
 * bound to.
 */
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Coverages;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Coverages;

public partial class OtherCoveragesView : BasePage<OtherCoveragesViewModel>
{
    private static object LoadSectionHeaderTemplate()
    {
        var label = new Label();
        // Looked up by key at runtime, so a later change to that resource restyles the label.
        label.SetDynamicResource(VisualElement.StyleProperty, "SectionHeaderStyle1");
        // "." binds to the binding context itself, so the label shows the bound item's text.
        label.SetBinding(Label.TextProperty, new Binding("."));
        return label;
    }
}
