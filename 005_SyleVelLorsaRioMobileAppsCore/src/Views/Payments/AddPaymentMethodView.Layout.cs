/*
 * Lays out the add-payment-method form in code; ShowBankAccount shows the bank fields and, through
 * InverseBoolConverter, the card fields, while tap handlers on the two labels switch the choice.
 */
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Payments;

public partial class AddPaymentMethodView
{
    /// <summary>
    /// Builds the page in code: the bank account / credit card choice, the fields of each, the save
    /// and default switches and the add and cancel buttons, bound to AddPaymentMethodViewModel.
    /// </summary>
    private void InitializeComponent()
    {
        var header = new GenericHeaderView();
        header.SetBinding(GenericHeaderView.HeaderTitleProperty, "Title");
        header.SetBinding(GenericHeaderView.ShowBackButtonProperty, "IsBackButtonVisible");
        header.SetBinding(GenericHeaderView.UseGenericHeaderProperty, "UseGenericHeader");

        var bankAccount = new Label { Text = "Bank Account" };
        var bankTap = new TapGestureRecognizer();
        bankTap.Tapped += TapGestureRecognizer_BankAccount_Tapped;
        bankAccount.GestureRecognizers.Add(bankTap);
        var creditCard = new Label { Text = "Credit/Debit Card" };
        var cardTap = new TapGestureRecognizer();
        cardTap.Tapped += TapGestureRecognizer_CreditCard_Tapped;
        creditCard.GestureRecognizers.Add(cardTap);

        var accountType = new Picker { Title = "Account Type" };
        accountType.SetBinding(Picker.ItemsSourceProperty, "AccountTypes");
        accountType.SetBinding(Picker.SelectedItemProperty, "SelectedAccountType", BindingMode.TwoWay);
        var bankFields = new VerticalStackLayout
        {
            Spacing = 8,
            Children =
            {
                Field("Account Holder Name", "AccountHolderName.Value"), Field("Bank Name", "BankName.Value"), accountType,
                Field("Routing Number", "RoutingNumber.Value"), Field("Account Number", "AccountNumber.Item1.Value"),
                Field("Confirm Account Number", "AccountNumber.Item2.Value"),
            },
        };
        bankFields.SetBinding(VisualElement.IsVisibleProperty, "ShowBankAccount");

        var cardFields = new VerticalStackLayout
        {
            Spacing = 8,
            Children =
            {
                Field("Name on Card", "CardHolderName.Value"), Field("Card Number", "CardNumber.Value"),
                Field("Expiration Date (MM/YY)", "ExpirationDate.Value"), Field("Security Code", "SecurityCode.Value"),
                Field("Zip Code", "ZipCode.Value"),
            },
        };
        cardFields.SetBinding(VisualElement.IsVisibleProperty, "ShowBankAccount", converter: new Converters.InverseBoolConverter());

        var save = new CheckBox();
        save.SetBinding(CheckBox.IsCheckedProperty, "SavePaymentMethodSelected", BindingMode.TwoWay);
        var setDefault = new CheckBox();
        setDefault.SetBinding(CheckBox.IsCheckedProperty, "SetAsDefaultPaymentMethodSelected", BindingMode.TwoWay);

        var add = new Button { Text = "Add" };
        add.SetBinding(Button.CommandProperty, "AddCommand");
        var cancel = new Button { Text = "Cancel" };
        cancel.SetBinding(Button.CommandProperty, "CancelCommand");

        var form = new VerticalStackLayout
        {
            Padding = new Thickness(16),
            Spacing = 12,
            Children =
            {
                new HorizontalStackLayout { Spacing = 24, Children = { bankAccount, creditCard } }, bankFields, cardFields,
                new HorizontalStackLayout { Children = { save, new Label { Text = "Save this payment method" } } },
                new HorizontalStackLayout { Children = { setDefault, new Label { Text = "Set as default payment method" } } },
                add, cancel,
            },
        };

        Content = new ScrollView { Content = new VerticalStackLayout { Children = { header, form } } };
    }

    /// <summary>
    /// Makes an Entry whose text binds two-way to path, so edits write back to the bound property.
    /// </summary>
    private static Entry Field(string placeholder, string path)
    {
        var entry = new Entry { Placeholder = placeholder };
        entry.SetBinding(Entry.TextProperty, path, BindingMode.TwoWay);
        return entry;
    }
}
