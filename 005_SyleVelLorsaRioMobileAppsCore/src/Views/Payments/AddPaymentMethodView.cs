/*
 * Code-behind for a MAUI page that takes its view model from the app's service container and
 * records a tap on the bank account or credit card option as that view model's selected payment
 * type.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Storage;
using SyleVel.LorsaRio.MobileApps.Core.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Factories;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Payments;

public partial class AddPaymentMethodView : BasePage<AddPaymentMethodViewModel>
{
    public AddPaymentMethodView()
    {
        var viewModel = App.Services.GetService<AddPaymentMethodViewModel>();
        // The view model is assigned before InitializeComponent, so bindings declared in XAML find
        // it as soon as they are created.
        BindingContext = viewModel;
        InitializeComponent();
    }

    /// <summary>
    /// Sets the flag only to true; nothing here clears CCSelected.
    /// </summary>
    private void TapGestureRecognizer_BankAccount_Tapped(object sender, TappedEventArgs e)
    {
        ((AddPaymentMethodViewModel)BindingContext).BankAccountSelected = true;
    }

    /// <summary>
    /// Likewise sets only CCSelected, leaving BankAccountSelected as it was.
    /// </summary>
    private void TapGestureRecognizer_CreditCard_Tapped(object sender, TappedEventArgs e)
    {
        ((AddPaymentMethodViewModel)BindingContext).CCSelected = true;
    }
}
