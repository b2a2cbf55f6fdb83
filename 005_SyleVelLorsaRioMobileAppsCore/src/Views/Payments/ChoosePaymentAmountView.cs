/*
 * A payment amount page built in its constructor: the view model comes from the app's service
 * provider, and every control binds to it by property name. The three radio buttons share one
 * group and each mirrors its own flag two-way. The typed amount reaches OtherAmount through the
 * nested converter. The Next, store and phone buttons and the hardware back button all forward to
 * view-model commands.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;
using SyleVel.LorsaRio.MobileApps.Core.Converters;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Payments;

/// <summary>
/// The payment amount step (the plainest page over ChoosePaymentAmountViewModel, built in code):
/// amount due, current and renewal, or another amount, then on to the payment method; or pay at a
/// store or by phone.
/// </summary>
public class ChoosePaymentAmountView : BasePage<ChoosePaymentAmountViewModel>
{
    public ChoosePaymentAmountView()
    {
        // All the string paths below resolve against this object; GetService returns null when the
        // view model isn't registered, and the bindings then stay at their defaults.
        BindingContext = App.Services.GetService<ChoosePaymentAmountViewModel>();

        var header = new GenericHeaderView();
        header.SetBinding(GenericHeaderView.HeaderTitleProperty, "Title");
        header.SetBinding(GenericHeaderView.ShowBackButtonProperty, "IsBackButtonVisible");
        header.SetBinding(GenericHeaderView.UseGenericHeaderProperty, "UseGenericHeader");

        // Sharing GroupName "Amount" makes checking one option uncheck the other two, and the
        // two-way bindings write both changes back.
        var amountDue = new RadioButton { Content = "Amount Due", GroupName = "Amount" };
        amountDue.SetBinding(RadioButton.IsCheckedProperty, "AmountDueChecked", BindingMode.TwoWay);
        var amountDueText = new Label();
        amountDueText.SetBinding(Label.TextProperty, "CurrentAmountText");

        var currentAndRenewal = new RadioButton { Content = "Current and Renewal", GroupName = "Amount" };
        currentAndRenewal.SetBinding(RadioButton.IsCheckedProperty, "CurrentAndRenewalChecked", BindingMode.TwoWay);
        currentAndRenewal.SetBinding(VisualElement.IsVisibleProperty, "ShowCurrentAndRenewalPaymentOption");

        var otherAmount = new RadioButton { Content = "Other Amount", GroupName = "Amount" };
        otherAmount.SetBinding(RadioButton.IsCheckedProperty, "OtherAmountChecked", BindingMode.TwoWay);
        otherAmount.SetBinding(VisualElement.IsEnabledProperty, "IsRestrictOtherAmount", converter: new InverseBoolConverter());
        var otherAmountEntry = new Entry { Keyboard = Keyboard.Numeric };
        otherAmountEntry.SetBinding(Entry.TextProperty, "OtherAmount", BindingMode.TwoWay, new AmountConverter());
        // Shown by the same flag the Other Amount button sets; hiding it leaves OtherAmount as it
        // was.
        otherAmountEntry.SetBinding(VisualElement.IsVisibleProperty, "OtherAmountChecked");

        var next = new Button { Text = "Next" };
        next.SetBinding(Button.CommandProperty, "SubmitPaymentCommand");
        var storeLocator = new Button { Text = "Pay at a Store" };
        storeLocator.SetBinding(Button.CommandProperty, "StoreLocatorCommand");
        storeLocator.SetBinding(VisualElement.IsVisibleProperty, "DisplayStoreLocator");
        var payByPhone = new Button();
        payByPhone.SetBinding(Button.TextProperty, "PayOverPhoneTitle");
        payByPhone.SetBinding(Button.CommandProperty, "OnCallCommand");
        payByPhone.SetBinding(VisualElement.IsVisibleProperty, "ShouldDisplayCallCustSvc");

        Content = new ScrollView
        {
            Content = new VerticalStackLayout
            {
                Padding = new Thickness(16),
                Spacing = 12,
                Children = { header, amountDue, amountDueText, currentAndRenewal, otherAmount, otherAmountEntry, next, storeLocator, payByPhone },
            },
        };
    }

    /// <summary>The typed amount: a field left empty (or not a number) is no amount, 0, which Next refuses.</summary>
    private sealed class AmountConverter : IValueConverter
    {
        /// <summary>
        /// A null amount gives null, which shows as an empty field; otherwise ToString() formats
        /// with the current culture, not the culture argument.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => value?.ToString();

        /// <summary>
        /// With an en-US culture " 1,234.50" yields 1234.50m, while "", "abc" or a non-string value
        /// all yield 0m, the same result as typing 0.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) =>
            decimal.TryParse(value as string, System.Globalization.NumberStyles.Number, culture, out var amount) ? amount : 0m;
    }

    protected override bool OnBackButtonPressed()
    {
        // Returning true marks the press as handled, so the page isn't popped by default; the
        // command's result is subscribed to but not awaited.
        ViewModel.OnBackButtonCommand.Execute().Subscribe();
        return true;
    }
}
