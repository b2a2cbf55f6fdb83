/*
 * A payment method page built in its constructor over a view model from the app's service
 * provider. The saved methods list uses single selection, mirrored two-way into
 * SelectedPaymentMethod. Each row's Delete button targets the page's view model rather than the
 * row item and passes the item as its parameter. The Add and Next buttons and the back button
 * forward to view-model commands.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Payments;

/// <summary>
/// The payment method step (the plainest page over ChoosePaymentMethodViewModel, built in code):
/// the saved methods to pick or delete, adding a new one, then on to the submit step.
/// </summary>
public class ChoosePaymentMethodView : BasePage<ChoosePaymentMethodViewModel>
{
    public ChoosePaymentMethodView()
    {
        BindingContext = App.Services.GetService<ChoosePaymentMethodViewModel>();

        var header = new GenericHeaderView();
        header.SetBinding(GenericHeaderView.HeaderTitleProperty, "Title");
        header.SetBinding(GenericHeaderView.ShowBackButtonProperty, "IsBackButtonVisible");
        header.SetBinding(GenericHeaderView.UseGenericHeaderProperty, "UseGenericHeader");

        var methods = new CollectionView
        {
            SelectionMode = SelectionMode.Single,
            ItemTemplate = new DataTemplate(() =>
            {
                var label = new Label();
                // With LastFourDigits "1234" the row reads "Ending in 1234".
                label.SetBinding(Label.TextProperty, new Binding("LastFourDigits", stringFormat: "Ending in {0}"));
                var delete = new Button { Text = "Delete" };
                // BindingContext here is the page's, read each time a row is built, so rows built
                // before the page's context changes keep the old view model as their command
                // source.
                delete.SetBinding(Button.CommandProperty, new Binding("DeletePaymentMethodCommand", source: BindingContext));
                // The path "." passes the row's own payment method object.
                delete.SetBinding(Button.CommandParameterProperty, ".");
                return new HorizontalStackLayout { Spacing = 12, Children = { label, delete } };
            }),
        };
        methods.SetBinding(ItemsView.ItemsSourceProperty, "PaymentMethods");
        methods.SetBinding(SelectableItemsView.SelectedItemProperty, "SelectedPaymentMethod", BindingMode.TwoWay);

        var add = new Button { Text = "Add Payment Method" };
        add.SetBinding(Button.CommandProperty, "AddPaymentMethodCommand");
        add.SetBinding(VisualElement.IsVisibleProperty, "MaxSavedMethods", converter: new Converters.InverseBoolConverter());
        var next = new Button { Text = "Next" };
        next.SetBinding(Button.CommandProperty, "NextCommand");

        Content = new ScrollView
        {
            Content = new VerticalStackLayout
            {
                Padding = new Thickness(16),
                Spacing = 12,
                Children = { header, methods, add, next },
            },
        };
    }

    protected override bool OnBackButtonPressed()
    {
        // Handled here, so back runs through the view model's command instead of a default pop.
        ViewModel.OnBackButtonCommand.Execute().Subscribe();
        return true;
    }
}
