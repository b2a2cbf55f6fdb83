using System.Reactive;
using CommunityToolkit.Maui.Converters;
using CommunityToolkit.Mvvm.Messaging;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.ForgotPassword;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.ChangePassword;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Registration;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Login;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Plugin.Fingerprint.Abstractions;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Login;

/// <summary>
/// The login page: the shared client's ILoginViewModel (ViewModel) holds the entered credentials
/// and signs in; on success the app goes to the dashboard, otherwise its messages show as the
/// page's alert. Registration and password reset results arrive as LoginMessage.
/// </summary>
public class LoginViewModel : BaseViewModel
{
    private readonly IBiometricService _biometricService;

    public LoginViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p,
        INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c) : base(l, essentials, p, n, m, c)
    {
        ViewModel = Service<ILoginViewModel>();
        _biometricService = Service<IBiometricService>();
        LoadingText = "Logging in...";

        LoginCommand = ReactiveCommand.CreateFromTask(ExecuteLoginAsync);
        BiometricCommand = ReactiveCommand.CreateFromTask(ExecuteBiometricLoginAsync);
        RegisterCommand = ReactiveCommand.CreateFromTask(() => _navigationService.PushViewModel<RegistrationViewModel>(true));
        ForgotPasswordCommand = ReactiveCommand.CreateFromTask(() => _navigationService.PushViewModel<ForgotPasswordViewModel>(true));
        PageRetryCommand = new Command(() => PageState = LayoutState.None);

        WeakReferenceMessenger.Default.Register<LoginMessage>(this, (_, message) =>
        {
            IsSuccessAlertMessage = message.Success;
            AlertMessage = message.Value == "RegistrationStatusToken"
                ? (message.Success ? AppResources.RegistrationSuccessful : AppResources.RegistrationUnsuccessful)
                : (message.Success ? "Your password has been updated." : "Your password could not be updated.");
            ShowAlertMessage = true;
            if (message.Success)
            {
                ViewModel.RequestModel.UserName = message.UserName ?? ViewModel.RequestModel.UserName;
                ViewModel.RequestModel.Password = message.Password ?? ViewModel.RequestModel.Password;
            }
        });

        // ChangePasswordViewModel tells its result through the messaging center: shown as the reset's.
        // Its user is still signed in, and that log-in left the shared view model busy.
        m.Subscribe<ChangePasswordViewModel, Tuple<string, bool>>(this, "PasswordUpdateStatusToken", (_, status) =>
        {
            ViewModel.IsBusy = false;
            WeakReferenceMessenger.Default.Send(new LoginMessage("PasswordUpdateStatusToken") { Success = status.Item2, Password = status.Item1 });
        });

        // Log-out ("justPassword": the cancelled policy page, the session timeout) clears the form and
        // ends the shared view model's session, whose IsBusy stays true after a full log-in; the
        // session's e-sign result goes with it.
        m.Subscribe<string>(this, "RemoveCredentialsFromLoginView", what =>
        {
            ViewModel.IsBusy = false;
            var notifications = Service<INotificationTrackingService>();
            notifications.FullyLoggedIn = notifications.ESignSuccess = notifications.ESignDecline = false;
            ViewModel.RequestModel.Password = string.Empty;
            if (what != "justPassword" && !ViewModel.RequestModel.RememberMe)
                ViewModel.RequestModel.UserName = string.Empty;
        });
    }

    /// <summary>The shared client's login view model; the page binds its RequestModel.</summary>
    public ILoginViewModel ViewModel { get; }

    /// <summary>Set by the page: scrolls the form back to its top.</summary>
    public Action OnResetScrollView { get; set; }

    public string Brand => MauiProgram.Brand.ToString();

    [Reactive] public string BiometricText { get; set; }
    [Reactive] public string BiometricsImage { get; set; }
    [Reactive] public string LoadingText { get; set; }

    public ReactiveCommand<Unit, Unit> LoginCommand { get; }
    public ReactiveCommand<Unit, Unit> BiometricCommand { get; }
    public ReactiveCommand<Unit, Unit> RegisterCommand { get; }
    public ReactiveCommand<Unit, Unit> ForgotPasswordCommand { get; }
    public Command PageRetryCommand { get; }

    public override async Task Init(NavModel initData)
    {
        await base.Init(initData);
        await ViewModel.InitializeAsync();
        if (await _biometricService.HasBiometricsAsync())
        {
            BiometricText = "Log in with Face ID";
            BiometricsImage = "faceid.png";
        }
        PageState = LayoutState.None;
    }

    private async Task ExecuteLoginAsync()
    {
        ShowAlertMessage = false;
        PageState = LayoutState.Loading;
        var loggedIn = await ViewModel.LoginAsync(App.Settings.AppName.ToString());
        PageState = LayoutState.None;

        if (loggedIn)
        {
            // With biometrics enrolled (SecurityView), the user id and the server-encrypted password
            // are kept for the biometric log-in.
            if (await _stateManagerContainer.Local.GetAsync<bool>(Constants.BiometricEnrollment))
            {
                await _stateManagerContainer.Local.SetAsync(Constants.PersistedUser, ViewModel.RequestModel.UserName);
                await _stateManagerContainer.Local.SetAsync(Constants.EncryptedPassword, await Service<IAccountService>().EncryptPasswordAsync(ViewModel.RequestModel.Password));
            }
            ViewModel.RequestModel.Password = string.Empty;
            OnResetScrollView?.Invoke();
            // The bell's notifications are built, and a kept push deep link opened, from here on.
            Service<INotificationTrackingService>().FullyLoggedIn = true;
            // A policy with no e-mail address on file asks for one first.
            var policy = await Service<IServiceOrchestrator>().GetDefaultPolicyAsync();
            if (string.IsNullOrEmpty(policy?.ContactInformation?.EmailAddress))
                await _navigationService.PushViewModel<RegisterEmailViewModel>(true);
            else
                _navigationService.NavigateToDashboard();
            // With push on and allowed, this device's channel is registered for the policy's pushes.
            if (policy != null && await Service<IFeatureChecker>().IsEnabledAsync("EnablePushNotifications")
                && await Service<IPermissionService>().RequestPushNotificationPermissionAsync() == true)
                await Service<IMobileAirshipService>().HandlePushNotificationOptInAsync(policy);
            return;
        }

        IsSuccessAlertMessage = false;
        AlertMessage = ViewModel.Messages?.FirstOrDefault() ?? AppResources.InvalidUsernamePasswordMessage;
        ShowAlertMessage = true;
        OnResetScrollView?.Invoke();
    }

    private async Task ExecuteBiometricLoginAsync()
    {
        var encryptedPassword = await _stateManagerContainer.Local.GetAsync<string>(Constants.EncryptedPassword);
        if (!await _stateManagerContainer.Local.GetAsync<bool>(Constants.BiometricEnrollment) || string.IsNullOrEmpty(encryptedPassword))
            return;

        var result = await _biometricService.ConfirmBiometricsAsync();
        if (result.Status == FingerprintAuthenticationResultStatus.Succeeded)
        {
            ViewModel.RequestModel.UserName = await _stateManagerContainer.Local.GetAsync<string>(Constants.PersistedUser);
            ViewModel.RequestModel.Password = await Service<ILoginService>().DecryptPasswordAsync(encryptedPassword);
            await ExecuteLoginAsync();
        }
    }
}
