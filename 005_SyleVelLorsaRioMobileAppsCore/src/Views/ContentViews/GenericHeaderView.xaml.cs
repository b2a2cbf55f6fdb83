/*
 * A reusable header control that exposes bindable title, welcome text, badge, back-button and
 * row-height values, plus two commands that navigate through the app's navigation service. The
 * constructor resolves the navigation service and the device-info wrapper from the app's service
 * container and builds both commands. Each time the binding context changes, the header row height
 * is recomputed. An explicit percentage of screen height takes precedence, then a fixed set of
 * view-model types that use the wrapper's header height, then a per-platform share of screen
 * height.
 */
using System.Reactive;
using System.Windows.Input;
using ReactiveUI;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.CancelledPolicy;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Registration;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.ForgotPassword;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Login;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.NewPassword;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.GoPaperless;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Notifications;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;

public partial class GenericHeaderView
{
    /// <summary>
    /// Resolved once in the constructor with GetService, which yields null when the service is not
    /// registered. Both commands and the height calculation then dereference these without a check,
    /// so registration must happen before the control is built.
    /// </summary>
    private readonly INavigationService _navigationService;
    private readonly IEssentialsWrapper _essentials;

    /// <summary>
    /// Each property setter below compares with the current value first, so that repeated
    /// assignments from code raise no extra change notifications. XAML bindings write through
    /// SetValue directly and so bypass these setters.
    /// </summary>
    public static readonly BindableProperty ShowBackButtonProperty =
            BindableProperty.Create(nameof(ShowBackButton), typeof(bool), typeof(GenericHeaderView), false, BindingMode.OneWay);
    public bool ShowBackButton
    {
        get => (bool)GetValue(ShowBackButtonProperty);
        set
        {
            if (ShowBackButton == value) return;
            SetValue(ShowBackButtonProperty, value);
            OnPropertyChanged(nameof(ShowBackButton));
        }
    }

    public static readonly BindableProperty MyGridRowHeightProperty =
    BindableProperty.Create(nameof(MyGridRowHeight), typeof(float), typeof(GenericHeaderView), 0f, BindingMode.OneWay);
    public float MyGridRowHeight
    {
        get => (float)GetValue(MyGridRowHeightProperty);
        set
        {
            if (MyGridRowHeight == value) return;
            SetValue(MyGridRowHeightProperty, value);
            OnPropertyChanged(nameof(MyGridRowHeight));
        }
    }

    /// <summary>
    /// Read as a percentage of screen height, not a fraction. For example, 10 on a screen height of
    /// 900 gives a row height of 90. The default of 0 leaves the decision to the view-model check
    /// in OnBindingContextChanged.
    /// </summary>
    public static readonly BindableProperty HeaderHeightPercentProperty =
    BindableProperty.Create(nameof(HeaderHeightPercent), typeof(double), typeof(GenericHeaderView), 0.0, BindingMode.OneWay);
    public double HeaderHeightPercent
    {
        get => (double)GetValue(HeaderHeightPercentProperty);
        set
        {
            if (HeaderHeightPercent == value) return;
            SetValue(HeaderHeightPercentProperty, value);
            OnPropertyChanged(nameof(HeaderHeightPercent));
        }
    }

    public static readonly BindableProperty HeaderTitleProperty =
        BindableProperty.Create(nameof(HeaderTitle), typeof(string), typeof(GenericHeaderView), null, BindingMode.TwoWay);
    public string HeaderTitle
    {
        get => (string)GetValue(HeaderTitleProperty);
        set
        {
            if (string.Equals(HeaderTitle, value, StringComparison.Ordinal)) return;
            SetValue(HeaderTitleProperty, value);
            OnPropertyChanged(nameof(HeaderTitle));
        }
    }

    public static readonly BindableProperty WelcomeMessageProperty =
        BindableProperty.Create(nameof(WelcomeMessage), typeof(string), typeof(GenericHeaderView), null, BindingMode.TwoWay);
    public string WelcomeMessage
    {
        get => (string)GetValue(WelcomeMessageProperty);
        set
        {
            if (string.Equals(WelcomeMessage, value, StringComparison.Ordinal)) return;
            SetValue(WelcomeMessageProperty, value);
            OnPropertyChanged(nameof(WelcomeMessage));
        }
    }

    /// <summary>
    /// Held as text rather than a number, so the view shows whatever string the binding supplies.
    /// It defaults to empty rather than null.
    /// </summary>
    public static readonly BindableProperty BadgeCountProperty =
        BindableProperty.Create(nameof(BadgeCount), typeof(string), typeof(GenericHeaderView), string.Empty, BindingMode.TwoWay);
    public string BadgeCount
    {
        get => (string)GetValue(BadgeCountProperty);
        set
        {
            if (string.Equals(BadgeCount, value, StringComparison.Ordinal)) return;
            SetValue(BadgeCountProperty, value);
            OnPropertyChanged(nameof(BadgeCount));
        }
    }

    public static readonly BindableProperty ShowBadgeProperty =
        BindableProperty.Create(nameof(ShowBadge), typeof(bool), typeof(GenericHeaderView), false, BindingMode.TwoWay);
    public bool ShowBadge
    {
        get => (bool)GetValue(ShowBadgeProperty);
        set
        {
            if (ShowBadge == value) return;
            SetValue(ShowBadgeProperty, value);
            OnPropertyChanged(nameof(ShowBadge));
        }
    }

    public static readonly BindableProperty UseGenericHeaderProperty =
        BindableProperty.Create(nameof(UseGenericHeader), typeof(bool), typeof(GenericHeaderView), false, BindingMode.TwoWay);
    public bool UseGenericHeader
    {
        get => (bool)GetValue(UseGenericHeaderProperty);
        set
        {
            if (UseGenericHeader == value) return;
            SetValue(UseGenericHeaderProperty, value);
            OnPropertyChanged(nameof(UseGenericHeader));
        }
    }

    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(GenericHeaderView), null, BindingMode.OneWay);

    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set
        {
            if (Equals(Command, value)) return;
            SetValue(CommandProperty, value);
            OnPropertyChanged(nameof(Command));
        }
    }

    /// <summary>
    /// Runs a command with a null parameter only when it exists and reports that it can execute. A
    /// null or disabled command does nothing.
    /// </summary>
    public static void Execute(ICommand command)
    {
        if (command == null) return;

        if (command.CanExecute(null))
            command.Execute(null);
    }

    /// <summary>
    /// A plain property rather than a bindable one. Only the explicit change notification in the
    /// setter lets XAML pick up a replaced command.
    /// </summary>
    public ReactiveCommand<Unit, Unit> BackButtonCommand
    {
        get => _backButtonCommand;
        set
        {
            if (Equals(_backButtonCommand, value)) return;
            _backButtonCommand = value;
            OnPropertyChanged(nameof(BackButtonCommand));
        }
    }
    private ReactiveCommand<Unit, Unit> _backButtonCommand;

    public ReactiveCommand<Unit, Unit> OpenNotificationsViewCommand
    {
        get => _openNotificationsViewCommand;
        set
        {
            if (Equals(_openNotificationsViewCommand, value)) return;
            _openNotificationsViewCommand = value;
            OnPropertyChanged(nameof(OpenNotificationsViewCommand));
        }
    }
    private ReactiveCommand<Unit, Unit> _openNotificationsViewCommand;

    public GenericHeaderView()
    {
        InitializeComponent();
        _navigationService = App.Services.GetService<INavigationService>();
        _essentials = App.Services.GetService<IEssentialsWrapper>();
        // Built here because the command uses _navigationService, which must already be assigned
        // on the line above.
        BackButtonCommand = ReactiveCommand.CreateFromTask(NavigateBack);

        // Pushes the notifications view model, passing the three flags as given.
        OpenNotificationsViewCommand = ReactiveCommand.CreateFromTask(async () => await _navigationService.PushViewModel<NotificationsViewModel>(true, false, false));
    }

    protected override void OnBindingContextChanged()
    {
        // Two fallback heights are taken from screen height: 8% and 8.5%, rounded to whole units.
        // A screen height of 800 gives 64 and 68.
        double headerHeiggt = Math.Round(0.08 * _essentials.ScreenHeight);
        double headerHeiggt2 = Math.Round(0.085 * _essentials.ScreenHeight);
        // A new list is built on every call. When BindingContext is null, the lookup searches for
        // a null type and does not match, so the code falls through to the platform fallback.
        List<Type> Cviewmodel = new List<Type>
        {
            typeof(DashboardViewModel),
            typeof(LoginViewModel),
            typeof(ForgotPasswordViewModel),
            typeof(ForgotPasswordViewModel_UserId),
            typeof(UserIdNotRecognizedViewModel),
            typeof(NewPasswordViewModel),
            typeof(RegistrationViewModel),
            typeof(RegistrationCredentialsViewModel),
            typeof(PolicyCancelledViewModel),
            typeof(RegisterEmailViewModel),
            typeof(GoPaperlessViewModel)
        };

        // The order sets precedence. A positive percentage wins, even for a listed view-model
        // type. The height is only recalculated here, so changing HeaderHeightPercent afterwards
        // has no effect until the binding context changes again.
        if (HeaderHeightPercent > 0)
            MyGridRowHeight = (float)(_essentials.ScreenHeight * HeaderHeightPercent * 0.01);
        else if (Cviewmodel.Contains(BindingContext?.GetType()))
            MyGridRowHeight = (float)_essentials.HeaderHeight;
        else
            MyGridRowHeight = (float)(Math.Round(App.isiOS ? headerHeiggt : headerHeiggt2));
        // Called after the row height is set, so handlers of the BindingContextChanged event
        // raised by the base method already see the new height.
        base.OnBindingContextChanged();
    }

    private async Task NavigateBack()
    {
        // Removes the current view model from the navigation stack and awaits completion. The
        // command stays busy until the pop finishes.
        await _navigationService.PopViewModel(true, false);
    }
}
