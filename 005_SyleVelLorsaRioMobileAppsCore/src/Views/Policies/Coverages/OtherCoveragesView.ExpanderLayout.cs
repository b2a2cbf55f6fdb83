/*
 * Builds, in code, a collapsible coverage section for the policy coverages page: a header with
 * title, limit, subtitle and a toggle glyph, and a body holding vehicle, coverage, property and
 * watercraft lists. Every bound path resolves against the BindingContext the expander inherits, so
 * one method serves any coverage item that exposes these property names. Styles mostly come from
 * dynamic resources, while the converter and one frame style are fetched once through
 * FindStaticResource, which checks the page's resources before the application's.
 */
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Layouts;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Coverages;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Coverages;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class OtherCoveragesView : BasePage<OtherCoveragesViewModel>
{
    public OtherCoveragesView()
    {
        // Loads the compiled XAML for the page, including any resources it declares, which
        // FindStaticResource can then find in the page's Resources.
        InitializeComponent();
    }

    private Expander CreateCoverageExpander()
    {
        var expander = new Expander();
        // ExpanderEnabled also drives the chevron's visibility below, so a disabled section shows
        // no toggle glyph at all.
        expander.SetBinding(VisualElement.IsEnabledProperty, new Binding("ExpanderEnabled"));

        var headerFrame = new Frame();
        headerFrame.SetDynamicResource(VisualElement.StyleProperty, "Sectionframe");

        var headerGrid = new Grid();

        var titleStack = new StackLayout { Spacing = 0 };

        var coverageTitleLabel = new Label { Margin = new Thickness(0, 0, 20, 0) };
        coverageTitleLabel.SetDynamicResource(VisualElement.StyleProperty, "SectionHeaderStyle1");
        coverageTitleLabel.SetBinding(Label.TextProperty, new Binding("CoverageTitle"));
        titleStack.Children.Add(coverageTitleLabel);

        var limitLabel = new Label();
        limitLabel.SetDynamicResource(VisualElement.StyleProperty, "ParagraphLabel");
        // If the converter key is found in neither dictionary, the as-cast yields null and the
        // binding runs without a converter, still passing the "Limit" parameter.
        limitLabel.SetBinding(Label.TextProperty, new Binding(
            "LimitTitle",
            converter: FindStaticResource("PolicyCovegareValueTextConverter") as IValueConverter,
            converterParameter: "Limit"));
        titleStack.Children.Add(limitLabel);

        var subTitleLabel = new Label();
        subTitleLabel.SetDynamicResource(VisualElement.StyleProperty, "ParagraphLabel");
        subTitleLabel.SetBinding(Label.TextProperty, new Binding("SubTitle"));
        titleStack.Children.Add(subTitleLabel);

        headerGrid.Children.Add(titleStack);

        var chevronLabel = new Label
        {
            FontSize = 20,
            HorizontalOptions = LayoutOptions.End,
            Text = "\uF067",
            VerticalOptions = LayoutOptions.Center
        };
        chevronLabel.SetDynamicResource(Label.FontFamilyProperty, "FontAwesome5ProRegular");
        chevronLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("ExpanderEnabled"));
        chevronLabel.SetDynamicResource(Label.TextColorProperty, "DefaultChevronColor");

        // FindAncestor walks up the visual tree from the label to the nearest Expander, so the
        // trigger follows whichever expander owns this header without needing a name reference.
        var expandedTrigger = new DataTrigger(typeof(Label))
        {
            Binding = new Binding(
                "IsExpanded",
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(Expander))),
            Value = "True"
        };
        // While the trigger matches, this setter replaces the glyph; once it stops matching, the
        // label falls back to the glyph set at construction.
        expandedTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = "\uF068" });
        chevronLabel.Triggers.Add(expandedTrigger);

        headerGrid.Children.Add(chevronLabel);
        headerFrame.Content = headerGrid;
        expander.Header = headerFrame;

        var contentStack = new StackLayout
        {
            Margin = new Thickness(0),
            Spacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand
        };

        var vehiclesFrame = new Frame();
        // Visibility comes from a separate Has… flag rather than from the items source, so a frame
        // stays visible with an empty list unless its flag is false.
        vehiclesFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasVehicles"));
        vehiclesFrame.SetDynamicResource(VisualElement.StyleProperty, "Sectionframe");
        var vehiclesStack = new StackLayout { VerticalOptions = LayoutOptions.Start };
        vehiclesStack.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Vehicles"));
        // The DataTemplate calls CreateVehicleItem once per item in Vehicles, and each produced
        // view gets that item as its BindingContext.
        BindableLayout.SetItemTemplate(vehiclesStack, new DataTemplate(CreateVehicleItem));
        vehiclesFrame.Content = vehiclesStack;
        contentStack.Children.Add(vehiclesFrame);

        var coveragesFlex = new FlexLayout
        {
            Direction = FlexDirection.Row,
            VerticalOptions = LayoutOptions.Start
        };
        // Items are laid out in a row, and HasCoverages hides the whole layout independently of
        // what Coverages holds.
        coveragesFlex.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Coverages"));
        coveragesFlex.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasCoverages"));
        BindableLayout.SetItemTemplate(coveragesFlex, new DataTemplate(CreateCoverageItem));
        contentStack.Children.Add(coveragesFlex);

        var propertiesFrame = new Frame();
        propertiesFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasProperties"));
        propertiesFrame.SetDynamicResource(VisualElement.StyleProperty, "Sectionframe");
        var propertiesStack = new StackLayout { VerticalOptions = LayoutOptions.Start };
        propertiesStack.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("PropertyTitle"));
        BindableLayout.SetItemTemplate(propertiesStack, new DataTemplate(CreatePropertyItem));
        propertiesFrame.Content = propertiesStack;
        contentStack.Children.Add(propertiesFrame);

        var watercraftOuterStack = new StackLayout
        {
            Margin = new Thickness(0),
            Padding = new Thickness(0),
            Spacing = 0
        };
        // Binding visibility on the outer stack hides the frame and its list together.
        watercraftOuterStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasWatercraft"));

        var watercraftFrame = new Frame
        {
            Margin = new Thickness(0),
            Padding = new Thickness(0),
            Style = FindStaticResource("Sectionframe") as Style
        };
        var watercraftStack = new StackLayout
        {
            Padding = new Thickness(0),
            Spacing = 0,
            VerticalOptions = LayoutOptions.Start
        };
        watercraftStack.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("WatercraftTitle"));
        BindableLayout.SetItemTemplate(watercraftStack, new DataTemplate(CreateWatercraftItem));
        watercraftFrame.Content = watercraftStack;
        watercraftOuterStack.Children.Add(watercraftFrame);
        contentStack.Children.Add(watercraftOuterStack);

        expander.Content = contentStack;
        return expander;
    }

    /// <summary>
    /// A page-level entry wins over an application entry with the same key; null is returned when
    /// neither dictionary holds the key or when no application is current.
    /// </summary>
    private object FindStaticResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
        {
            return appValue;
        }

        return null;
    }
}
