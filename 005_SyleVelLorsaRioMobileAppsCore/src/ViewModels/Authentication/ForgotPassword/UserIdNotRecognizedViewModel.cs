/*
 * Backs the page shown when a user id is not recognized: it shows the generic header and offers a
 * back command that returns to the login page.
 */
using System.Reactive;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Login;
using ReactiveUI;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.ForgotPassword;

public class UserIdNotRecognizedViewModel : BaseViewModel
{
    ReactiveCommand<Unit, Unit> _backButtonCommand;
    public ReactiveCommand<Unit, Unit> BackButtonCommand
    {
        get => _backButtonCommand;
        set
        {
            if (Equals(_backButtonCommand, value)) return;
            _backButtonCommand = value;
            this.RaisePropertyChanged(nameof(BackButtonCommand));
        }
    }

    public UserIdNotRecognizedViewModel(ILoggingService l, 
            IEssentialsWrapper essentials, IPopUpHelper p, 
            INavigationService n, IMessagingCenterWrapper m, 
            IConnectivityChecks c) : base(l, essentials, p, n, m, c)
    {
        UseGenericHeader = true;

        // Wrapped in a ReactiveCommand so the view can bind back navigation as an asynchronous
        // command.
        BackButtonCommand = ReactiveCommand.CreateFromTask(ExecuteNavigateToLogin);
    }

    private async Task ExecuteNavigateToLogin()
    {
        // Pops every page above the LoginViewModel page, not just one, so the user lands back on
        // login.
        await _navigationService.PopPagesBackToViewModel<LoginViewModel>();
    }
}
