/*
 * Builds the policy details page in code from labels, command buttons and tappable lists, all
 * bound by path to the view model. The loading text, retry button and details stack share one
 * scroll view, and ShowOnlyIn shows each only while PageState matches its LayoutState.
 */
using CommunityToolkit.Maui.Converters;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies;

public partial class PolicyDetailsView
{
    /// <summary>
    /// Builds the page in code, bound to PolicyDetailsViewModel: the selected term, its premium and
    /// the coverage, ID card, discounts, documents and edit actions; the term switch, vehicles,
    /// drivers, package tiles, properties and the additional and umbrella coverages.
    /// </summary>
    private void InitializeComponent()
    {
        Label BoundLabel(string path, string format = null)
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, new Binding(path, stringFormat: format));
            return label;
        }

        Button CommandButton(string text, string command, string isVisiblePath = null)
        {
            var button = new Button { Text = text };
            button.SetBinding(Button.CommandProperty, command);
            if (isVisiblePath is not null)
            {
                button.SetBinding(VisualElement.IsVisibleProperty, isVisiblePath);
            }
            return button;
        }

        // A list of the items at itemsPath, each showing textPath; a tap runs the page's command on the item.
        View BoundList(string itemsPath, string textPath, string command = null, string isVisiblePath = null)
        {
            var list = new VerticalStackLayout();
            BindableLayout.SetItemTemplate(list, new DataTemplate(() =>
            {
                var label = BoundLabel(textPath);
                if (command is not null)
                {
                    var tap = new TapGestureRecognizer();
                    tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding($"BindingContext.{command}", source: this));
                    tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                    label.GestureRecognizers.Add(tap);
                }
                return label;
            }));
            list.SetBinding(BindableLayout.ItemsSourceProperty, itemsPath);
            if (isVisiblePath is not null)
            {
                list.SetBinding(VisualElement.IsVisibleProperty, isVisiblePath);
            }
            return list;
        }

        var loading = BoundLabel("LoadingText");
        var retry = CommandButton("Retry", "PageRetryCommand");

        var details = new VerticalStackLayout
        {
            Padding = new Thickness(16),
            Spacing = 8,
            Children =
            {
                BoundLabel("HeaderTitle"),
                BoundLabel("PolicyNumber", "Policy {0}"),
                BoundLabel("FriendlyDateRange"),
                BoundLabel("Term"),
                BoundLabel("TotalPremiumAmount", "Total Premium: {0:C}"),
                BoundLabel("PremiumLengthInMonths"),
                CommandButton("Coverages", "PolicyCoveragesCommand"),
                CommandButton("ID Card", "IDCardCommand", "IDCardButtonIsVisible"),
                CommandButton("Discounts", "ViewDiscountsCommand"),
                CommandButton("Documents", "PolicyDocumentListPageCommand", "HasDocuments"),
                CommandButton("Payment Schedule", "OnOpenPaymentListCommand", "IsPaymentScheduleAvailable"),
                CommandButton("Edit Policy", "EditPolicyCommand"),
            },
        };
        // The terms to switch between, the vehicles, drivers, package tiles, properties, documents
        // and the additional and umbrella coverages.
        foreach (var view in new[]
                 {
                     BoundList("SelectablePolicies", "FriendlyDateRange", "RadioButtonSelectedCommand", "ShowPolicyDropDownMenu"),
                     BoundLabel("VehicleAmountString"), BoundList("IndexedVehicles", "Name"), BoundList("IndexedDrivers", "Model.FullName"),
                     BoundList("PolicyPackageDetailList", "Title", "PropertyPackageDetailCommand", "IsPackagePolicy"),
                     BoundList("Properties", "Property.Address.FullAddress", "PropertyCoveragesCommand", "IsPropertiesAvailable"),
                     BoundLabel("DocumentsCountText"), CommandButton("Additional Products", "AdditionalProductsCommand"),
                     CommandButton("Umbrella", "OnUmbrellaCoverageCommand", "IsUmbrellaCoverageAvailable"),
                 })
        {
            details.Children.Add(view);
        }

        var root = new VerticalStackLayout { Children = { loading, retry, details } };
        ShowOnlyIn(loading, LayoutState.Loading);
        ShowOnlyIn(retry, LayoutState.Error);
        ShowOnlyIn(details, LayoutState.None);

        Content = new ScrollView { Content = root };
    }

    /// <summary>Shows the view only while the view model's PageState is the given state.</summary>
    private static void ShowOnlyIn(View view, LayoutState state)
    {
        // Starts hidden so the trigger alone makes it visible; when PageState leaves the matching
        // state, the setter is undone and the view hides again.
        view.IsVisible = false;
        view.Triggers.Add(new DataTrigger(view.GetType())
        {
            Binding = new Binding("PageState"),
            Value = state,
            Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } },
        });
    }
}
