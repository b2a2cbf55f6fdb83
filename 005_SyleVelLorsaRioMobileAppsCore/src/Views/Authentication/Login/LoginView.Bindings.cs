/*
 * Wires the login page's controls to its view model with ReactiveUI bindings, covering page state,
 * loading and error layouts, header, alert, credential fields and command buttons. Most bindings
 * run one way, from view model to view; username, password and remember-me are two-way so user
 * edits flow back into RequestModel. Each binding is registered with Subscriptions through
 * DisposeWith, so disposing Subscriptions removes them all at once; calling BindWithView again
 * without that would add a second set.
 */
using System.Reactive.Disposables;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;
using SyleVel.LorsaRio.MobileApps.Core.Constants;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Login;
using ReactiveUI;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.Login;

public partial class LoginView : BasePage<LoginViewModel>
{
    /// <summary>
    /// Sets up the bindings between the view model and the view.
    /// </summary>
    void BindWithView()
    {
        // The same PageState value is pushed here to PageStateLayout and below to LoadingLayout
        // and ErrorLayout, so all three read one source.
        this.OneWayBind(ViewModel,
            vm => vm.PageState,
            v => v.PageStateLayout.CurrentState)
            .DisposeWith(Subscriptions);

        this.OneWayBind(ViewModel,
                vm => vm.LoadingText,
                v => v.LoadingLayout.LoadingText)
            .DisposeWith(Subscriptions);

        this.OneWayBind(ViewModel,
                vm => vm.PageState,
                v => v.LoadingLayout.CurrentState)
            .DisposeWith(Subscriptions);

        this.OneWayBind(ViewModel,
                vm => vm.PageState,
                v => v.ErrorLayout.CurrentState)
            .DisposeWith(Subscriptions);

        // The error layout gets the view model's retry command rather than defining its own.
        this.OneWayBind(ViewModel,
                vm => vm.PageRetryCommand,
                v => v.ErrorLayout.RetryCommand)
            .DisposeWith(Subscriptions);

        this.OneWayBind(ViewModel,
                vm => vm.Title,
                v => v.TitleLabel.Text)
            .DisposeWith(Subscriptions);

        // UseGenericHeader maps straight to visibility, so true shows HeaderImage.
        this.OneWayBind(ViewModel,
                vm => vm.UseGenericHeader,
                v => v.HeaderImage.IsVisible)
            .DisposeWith(Subscriptions);

        // The alert's visibility, text and success styling come from three separate view model
        // properties.
        this.OneWayBind(ViewModel,
                vm => vm.ShowAlertMessage,
                v => v.AlertMessage.IsVisible)
            .DisposeWith(Subscriptions);

        this.OneWayBind(ViewModel,
                vm => vm.AlertMessage,
                v => v.AlertMessage.AlertMessageText)
            .DisposeWith(Subscriptions);

        this.OneWayBind(ViewModel,
                vm => vm.IsSuccessAlertMessage,
                v => v.AlertMessage.IsSuccess)
            .DisposeWith(Subscriptions);

        // Two-way: text typed into UsernameEntry is written to RequestModel.UserName through the
        // nested ViewModel path, and changes there update the entry.
        this.Bind(ViewModel,
                vm => vm.ViewModel.RequestModel.UserName,
                v => v.UsernameEntry.Text)
            .DisposeWith(Subscriptions);

        // The whole ValidationResults value is handed over; this binding does not pick out
        // username entries.
        this.OneWayBind(ViewModel,
                vm => vm.ViewModel.RequestModel.ValidationResults,
                v => v.UsernameValidationErrors.ValidationErrorsDictionary)
            .DisposeWith(Subscriptions);

        // Two-way, like the username, so the entered password lands in RequestModel.Password.
        this.Bind(ViewModel,
                vm => vm.ViewModel.RequestModel.Password,
                v => v.PasswordEntry.Text)
            .DisposeWith(Subscriptions);

        // Two-way, so toggling the checkbox sets RequestModel.RememberMe.
        this.Bind(ViewModel,
                vm => vm.ViewModel.RequestModel.RememberMe,
                v => v.RememberMeCheckbox.IsChecked)
            .DisposeWith(Subscriptions);

        this.OneWayBind(ViewModel,
                vm => vm.ForgotPasswordCommand,
                v => v.ForgotPasswordButton.Command)
            .DisposeWith(Subscriptions);

        // The login command goes to the frame's LoginCommand property, not to a button's Command.
        this.OneWayBind(ViewModel,
                vm => vm.LoginCommand,
                v => v.LoginCommandFrame.LoginCommand)
            .DisposeWith(Subscriptions);

        // The biometric command, icon image and label text all come from the view model.
        this.OneWayBind(ViewModel,
                vm => vm.BiometricCommand,
                v => v.BiometricIconTapped.Command)
            .DisposeWith(Subscriptions);

        this.OneWayBind(ViewModel,
                vm => vm.BiometricsImage,
                v => v.BiometricIcon.Source)
            .DisposeWith(Subscriptions);

        this.OneWayBind(ViewModel,
                vm => vm.BiometricText,
                v => v.BiometricLoginLabel.Text)
            .DisposeWith(Subscriptions);

        // The remaining buttons each take their command directly from the view model.
        this.OneWayBind(ViewModel,
                vm => vm.RegisterCommand,
                v => v.RegisterButton.Command)
            .DisposeWith(Subscriptions);

        this.OneWayBind(ViewModel,
                vm => vm.TermsAndConditionsCommand,
                v => v.TermsAndConditionsButton.Command)
            .DisposeWith(Subscriptions);

        this.OneWayBind(ViewModel,
                vm => vm.CaliforniaPolicyCommand,
                v => v.CaliforniaPolicyButton.Command)
            .DisposeWith(Subscriptions);
    }
}
