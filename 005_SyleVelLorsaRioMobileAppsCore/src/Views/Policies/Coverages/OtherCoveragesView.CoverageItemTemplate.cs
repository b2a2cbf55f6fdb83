/*
 * Builds the template that renders each coverage entry on the other-coverages page as a styled
 * frame holding a name label, a value label and a premium label, each bound to the item's
 * properties. Styles, fonts and colors come from dynamic resources, so they follow resource
 * changes at runtime. Each time the template creates an item, it looks up the value label's
 * converter through FindResource, which checks the page's resources before the application's.
 */
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Coverages;
using Microsoft.Maui.Controls;
using static Microsoft.Maui.Primitives.LayoutAlignment;
using Microsoft.Maui.Layouts;
namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Coverages;


public partial class OtherCoveragesView : BasePage<OtherCoveragesViewModel>
{
    private DataTemplate CreateCoverageItemTemplate()
    {
        return new DataTemplate(() =>
        {
            var frame = new Frame();
            frame.SetDynamicResource(VisualElement.StyleProperty, "Sectionframe");

            var layout = new StackLayout { Orientation = StackOrientation.Vertical, Spacing = 1 };

            var nameLabel = new Label();
            nameLabel.SetDynamicResource(VisualElement.StyleProperty, "SectionHeaderStyle1");
            nameLabel.SetBinding(Label.TextProperty, new Binding("FriendlyName"));
            // The trigger overrides the bound text, so an item whose FriendlyName is exactly
            // "Other Than Collision" shows "Comprehensive"; any other name displays as bound.
            var comprehensiveTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("FriendlyName"),
                Value = "Other Than Collision"
            };
            comprehensiveTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = "Comprehensive" });
            nameLabel.Triggers.Add(comprehensiveTrigger);
            layout.Children.Add(nameLabel);

            var valueLabel = new Label { FontSize = 14, Padding = new Thickness(0, 3, 0, 0) };
            valueLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            // If neither dictionary holds this key, FindResource returns null and the binding
            // shows FriendlyValueExtended without conversion.
            valueLabel.SetBinding(Label.TextProperty, new Binding("FriendlyValueExtended",
                converter: (IValueConverter)FindResource("PolicyCovegareValueTextConverter")));
            valueLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_DarkGrayishBlue");
            layout.Children.Add(valueLabel);

            var premiumLabel = new Label { FontSize = 14 };
            premiumLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            // The C specifier formats per the current culture, so a Premium of 12.5 appears as
            // "Premium: " followed by 12.5 in that culture's currency format.
            premiumLabel.SetBinding(Label.TextProperty, new Binding("Premium", stringFormat: "Premium: {0:C}"));
            premiumLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_DarkGrayishBlue");
            var zeroPremiumTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("Premium"),
                Value = "0"
            };
            zeroPremiumTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
            premiumLabel.Triggers.Add(zeroPremiumTrigger);
            layout.Children.Add(premiumLabel);

            frame.Content = layout;
            return frame;
        });
    }

    /// <summary>
    /// Page resources win over application resources when both define the same key.
    /// </summary>
    private object FindResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;
        // A failed lookup on the page leaves value null, so null is returned when
        // Application.Current is null or also lacks the key.
        Application.Current?.Resources.TryGetValue(key, out value);
        return value;
    }
}
