/*
 * Builds a MAUI data template for section header labels whose text binds to the item itself,
 * styled from a resource searched first in the page's resources, then in the application's.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Coverages;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Coverages;

public partial class OtherCoveragesView : BasePage<OtherCoveragesViewModel>
{
    private DataTemplate CreateSectionHeaderTemplate()
    {
        // The factory runs once per header the template creates, so the style lookup repeats each
        // time.
        return new DataTemplate(() =>
        {
            var label = new Label
            {
                Margin = new Thickness(20d, 10d, 10d, 10d)
            };

            // A missing key or a non-Style value leaves the label unstyled.
            if (FindStyle("SectionHeaderStyle1") is Style style)
            {
                label.Style = style;
            }

            label.SetBinding(Label.TextProperty, new Binding("."));
            return label;
        });
    }

    private object FindStyle(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var pageValue))
        {
            return pageValue;
        }

        // Reached only when the page lacks the key; null if neither dictionary has it.
        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
        {
            return appValue;
        }

        return null;
    }
}
