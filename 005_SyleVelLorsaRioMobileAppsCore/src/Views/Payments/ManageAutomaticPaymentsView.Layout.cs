/*
 * Lays out the automatic payments form in code; only the draft day picker, its container and the
 * security code frame are kept in fields, and every other control is a local.
 */
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Payments;

public partial class ManageAutomaticPaymentsView
{
    /// <summary>
    /// The draft day picker. DismissPicker is the Android picker's close event, which the page
    /// listens to off iOS only; on iOS closing the picker arrives as Unfocused.
    /// </summary>
    private sealed class DraftDayPicker : Picker
    {
        public event Action DismissPicker;
    }

    private DraftDayPicker draftDatePicker;
    /// <summary>
    /// Created hidden, so the picker inside stays out of view until this layout is shown.
    /// </summary>
    private VerticalStackLayout draftDateContent;
    private Frame cvvPopupFrame;

    /// <summary>
    /// Builds the page in code: the saved payment method or the fields of a new one, the draft day,
    /// the terms switch and the update and remove buttons, bound to ManageAutomaticPaymentsViewModel.
    /// </summary>
    private void InitializeComponent()
    {
        var header = new GenericHeaderView();
        header.SetBinding(GenericHeaderView.HeaderTitleProperty, "Title");
        header.SetBinding(GenericHeaderView.ShowBackButtonProperty, "IsBackButtonVisible");
        header.SetBinding(GenericHeaderView.UseGenericHeaderProperty, "UseGenericHeader");

        var methodPicker = new Picker { Title = "Payment Method", ItemDisplayBinding = new Binding("LastFourDigits", stringFormat: "Ending in {0}") };
        methodPicker.SetBinding(Picker.ItemsSourceProperty, "SavedPaymentMethods");
        methodPicker.SetBinding(Picker.SelectedItemProperty, "SelectedPaymentMethod", BindingMode.TwoWay);

        var useNew = new Switch();
        useNew.SetBinding(Switch.IsToggledProperty, "UseNewPaymentMethod", BindingMode.TwoWay);
        var useNewRow = new HorizontalStackLayout { Children = { useNew, new Label { Text = "Use a new payment method" } } };
        var typePicker = new Picker { Title = "Card or bank account" };
        typePicker.SetBinding(Picker.ItemsSourceProperty, "PaymentTypes");
        typePicker.SetBinding(Picker.SelectedItemProperty, "AutoPay.RequestModel.Type", BindingMode.TwoWay);
        var newMethod = new VerticalStackLayout { Spacing = 8, Children = { typePicker } };
        foreach (var (placeholder, path) in new[] { ("Name on the account", "AccountHolderName"), ("Card number", "CardNumber"), ("Expiration month", "ExpirationMonth"),
                     ("Expiration year", "ExpirationYear"), ("Security code", "SecurityCode"), ("ZIP code", "ZipCode"), ("Routing number", "RoutingNumber"),
                     ("Account number", "AccountNumber"), ("Confirm account number", "ConfirmAccountNumber") })
        {
            var entry = new Entry { Placeholder = placeholder };
            entry.SetBinding(Entry.TextProperty, "AutoPay.RequestModel." + path, BindingMode.TwoWay);
            newMethod.Children.Add(entry);
        }
        newMethod.SetBinding(IsVisibleProperty, "UseNewPaymentMethod");

        var whatsThis = new Label { Text = "What's this?", TextDecorations = TextDecorations.Underline };
        var whatsThisTap = new TapGestureRecognizer();
        whatsThisTap.Tapped += WhatsThisTapped;
        whatsThis.GestureRecognizers.Add(whatsThisTap);

        var cvvText = new Label { Text = "The security code is the 3 or 4 digit number on your card." };
        var cvvTap = new TapGestureRecognizer();
        cvvTap.Tapped += HideCVVPopup;
        cvvText.GestureRecognizers.Add(cvvTap);
        cvvPopupFrame = new Frame { IsVisible = false, Content = cvvText };

        var draftDayLabel = new Label();
        draftDayLabel.SetBinding(Label.TextProperty, new Binding("SelectedDraftDate.Title", stringFormat: "Draft day: {0}"));
        var draftDayTap = new TapGestureRecognizer();
        draftDayTap.Tapped += TapGestureRecognizer_Tapped;
        draftDayLabel.GestureRecognizers.Add(draftDayTap);

        draftDatePicker = new DraftDayPicker { Title = "Draft Day", ItemDisplayBinding = new Binding("Title") };
        draftDatePicker.SetBinding(Picker.ItemsSourceProperty, "DraftDays");
        draftDatePicker.SetBinding(Picker.SelectedItemProperty, "SelectedDraftDate", BindingMode.TwoWay);
        draftDatePicker.Unfocused += draftDatePicker_Unfocused;
        draftDateContent = new VerticalStackLayout { IsVisible = false, Children = { draftDatePicker } };

        var openDraftDay = new Button { Text = "Change Draft Day" };
        openDraftDay.SetBinding(Button.CommandProperty, "OpenDraftDatePickerCommand");

        var acceptTerms = new Switch();
        acceptTerms.SetBinding(Switch.IsToggledProperty, "AcceptTerms", BindingMode.TwoWay);
        var acceptRow = new HorizontalStackLayout { Children = { acceptTerms, new Label { Text = "I accept the automatic payments terms" } } };

        var updateButton = new Button { Text = "Update Automatic Payments" };
        updateButton.SetBinding(Button.CommandProperty, "UpdateCommand");
        var removeButton = new Button { Text = "Remove Automatic Payments" };
        removeButton.SetBinding(Button.CommandProperty, "RemoveCommand");

        var form = new VerticalStackLayout
        {
            Padding = new Thickness(16),
            Spacing = 12,
            Children = { methodPicker, useNewRow, newMethod, whatsThis, cvvPopupFrame, draftDayLabel, openDraftDay, draftDateContent, acceptRow, updateButton, removeButton },
        };

        Content = new ScrollView { Content = new VerticalStackLayout { Children = { header, form } } };
    }
}
