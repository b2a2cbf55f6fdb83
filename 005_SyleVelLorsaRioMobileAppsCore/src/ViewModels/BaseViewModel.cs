/*
 * Serves as the shared base for the app's view models, bridging CommunityToolkit's
 * ObservableObject notifications into ReactiveUI's IReactiveObject so both notification systems
 * see every property change. The constructor wires that bridge, resolves the state manager, sizes
 * the header from the screen, listens on the weak messenger for back-button and view-pop messages,
 * and builds the browser and phone commands. The page hooks start session tracking and
 * connectivity listening when a view appears and stop listening when it disappears. Derived pages
 * also get a network-gated API call wrapper, brand-specific coverage filtering, and an e-signature
 * status lookup that runs one caller at a time and caches by policy id.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Net.Mail;
using System.Reactive;
using Akavache;
using CommunityToolkit.Maui.Converters;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Networking;
using Newtonsoft.Json;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Coverages;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.ESignature.Status;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Login;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Claims;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Notifications;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.CancelledPolicy;
using SyleVel.LorsaRio.MobileApps.Core.Views;
using SyleVel.LorsaRio.MobileApps.Core.Views.Policies;
using SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.Login;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Splat;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels;

public partial class BaseViewModel : ObservableObject, IReactiveObject, IActivatableViewModel
{
    /// <summary>
    /// The generated PageState property notifies through ObservableObject, and the overrides of
    /// OnPropertyChanged and OnPropertyChanging pass those notifications on to ReactiveUI.
    /// </summary>
    [ObservableProperty]
    private LayoutState pageState = LayoutState.None;

    protected List<Func<Task>> StartupActions = new();

    /// <summary>
    /// Resolved services are cached here by the full type name. Field initializers run before the
    /// constructor body, so this dictionary already exists when the constructor calls Service.
    /// </summary>
    private readonly Dictionary<string, object> _services = new();
    private double _headerHeightPercent;
    private string _title;
    private string _alertMessage;
    private bool _showAlertMessage;
    private bool _isSuccessAlertMessage;
    private bool _useGenericHeader;
    private bool _isBackButtonVisible;
    private bool _viewModelPopping;
    private float _defaultHeaderHeight;
    private ReactiveCommand<Unit, Unit> _termsAndConditionsCommand;
    private ReactiveCommand<Unit, Unit> _californiaPolicyCommand;
    private ReactiveCommand<Unit, Unit> _privacySecurityCommand;
    private ReactiveCommand<string, Unit> _callCommand;
    private string _appVersionNumber = string.Empty;

    /// <summary>
    /// The ShowBackButton message handler keeps the back button hidden for view models of these
    /// exact types. Subclasses of these types do not match, because List.Contains compares Type
    /// objects for equality.
    /// </summary>
    private List<Type> viewmodelsWithoutBackArrow = new List<Type>()
    {typeof(DashboardViewModel),
        typeof(PolicyDetailsViewModel), 
        typeof(ClaimsViewModel), 
        typeof(LoginViewModel),
        typeof(AutomaticPaymentsViewModel),
        typeof(PaymentsViewModel),
        typeof(HamburgerMenuViewModel),
        typeof(PolicyCancelledViewModel),
        typeof(AutomaticConfirmationViewModel),
        typeof(PaymentSubmissionConfirmationViewModel),
        typeof(GeneralAppStatusNotificationViewModel)};

    public readonly StateManagerContainer _stateManagerContainer;
    public readonly ILoggingService LoggingService;
    public readonly INavigationService _navigationService;
    public readonly IPopUpHelper _popupHelper;
    public readonly IConnectivityChecks _connectivityChecks;
    public readonly IEssentialsWrapper _essentials;
    private readonly IMessagingCenterWrapper _messagingCenter;
    private IESignatureStatusService _eSignStatusService;
    /// <summary>
    /// The count of 1 lets only one GetESignStatusAsync call run its cache check and service call
    /// at a time.
    /// </summary>
    private readonly SemaphoreSlim GetESignStatusAsyncSemaphore = new SemaphoreSlim(1, 1);

    public BaseViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p,
        INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c)
    {
        // ReactiveUI raises a hand-written IReactiveObject's PropertyChanging/PropertyChanged only
        // once these subscriptions exist; the woven [Reactive] setters go through it.
        this.SubscribePropertyChangingEvents();
        this.SubscribePropertyChangedEvents();
        LoggingService = l;
        _essentials = essentials;
        _navigationService = n;
        _popupHelper = p;
        _connectivityChecks = c;
        _messagingCenter = m;
        _stateManagerContainer = Service<StateManagerContainer>();
        // The header height is a fraction of the screen height, 11% on iOS and 14% elsewhere. For
        // a screen height of 800, that gives 88 on iOS and 112 on other platforms.
        DefaultHeaderHeight = (float)(DeviceInfo.Platform == DevicePlatform.iOS
            ? 0.11 * _essentials.ScreenHeight
            : 0.14 * _essentials.ScreenHeight);

        #region Messaging Center Subscriptions

        // WeakReferenceMessenger throws if the same recipient registers twice for one message
        // type, so the registration is guarded.
        if (!WeakReferenceMessenger.Default.IsRegistered<BaseViewModelMessage>(this))
        {
            WeakReferenceMessenger.Default.Register<BaseViewModelMessage>(this,
                (_, message) =>
                {
                    switch (message.Value)
                    {
                        case "ShowBackButton":
                        {
                            // For the listed types the message's ShowBackButton value is ignored,
                            // so any value it carries still leaves the button hidden.
                            if (viewmodelsWithoutBackArrow.Contains(this?.GetType()))
                            {
                                IsBackButtonVisible = false;
                                // After we receive our view model it does not change for the rest of the lifetime of the view. 
                                // We do not get a "HideBackButton" message so cannot dynamically determine the state of IsBackButtonVisible, hence we must hardcode this solution.
                                return;
                            }

                            IsBackButtonVisible = message.ShowBackButton;
                            break;
                        }
                        case "ViewModelPopped":
                            ViewModelPopping = message.ViewPopping;
                            break;
                    }
                });
        }

        #endregion

        // Each command reads its URL through AppSettings only when it runs, so the Uri is built on
        // every execution and not here.
        TermsAndConditionsCommand =
            ReactiveCommand.CreateFromTask(() => _essentials.OpenBrowser(new Uri(AppSettings.TermsAndConditionsUrl)));
        CaliforniaPolicyCommand =
            ReactiveCommand.CreateFromTask(() => _essentials.OpenBrowser(new Uri(AppSettings.CaliforniaPolicyUrl)));
        PrivacySecurityCommand = ReactiveCommand.CreateFromTask(() =>
            _essentials.OpenBrowser(new Uri(AppSettings.PrivacyAndSecurityUrl)));
        // The string passed to the command is handed directly to the dialer as the number.
        CallCommand = ReactiveCommand.Create<string>((str) => _essentials.PlacePhoneCall(str));
        GetAppVersionNumber();
    }
    /// <summary>
    /// Get the Version number on the application
    /// </summary>
    private void GetAppVersionNumber()
    {
        // Version.TryParse needs two to four numeric parts. "1.4.2" becomes "v1.4.2 ", with a
        // trailing space, while a value such as "3" or "1.2-beta" fails and leaves
        // AppVersionNumber empty.
        if (Version.TryParse(AppInfo.VersionString, out var version))
        {
            AppVersionNumber = "v" + version.ToString();
            AppVersionNumber += " ";
        }
    }

    public ViewModelActivator Activator { get; } = new();

    public event System.ComponentModel.PropertyChangingEventHandler? PropertyChanging;
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Invokes PropertyChanged directly. The explicit setters below raise their notifications
    /// through this overload.
    /// </summary>
    public void RaisePropertyChanged(PropertyChangedEventArgs args)
    {
        PropertyChanged?.Invoke(this, args);
    }

    // By name, through ReactiveUI (as its this.RaisePropertyChanged(name) extension does), so that
    // WhenAnyValue sees the change as well as the PropertyChanged event.
    public void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
    {
        IReactiveObjectExtensions.RaisePropertyChanged(this, propertyName);
    }

    public void RaisePropertyChanging(System.ComponentModel.PropertyChangingEventArgs args)
    {
        PropertyChanging?.Invoke(this, args);
    }

    // [ObservableProperty] fields (PageState, ...) notify through ObservableObject's own events, which the
    // two events above hide; hand its notifications to ReactiveUI, which raises the events above.
    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        => IReactiveObjectExtensions.RaisePropertyChanged(this, e.PropertyName);

    protected override void OnPropertyChanging(System.ComponentModel.PropertyChangingEventArgs e)
        => IReactiveObjectExtensions.RaisePropertyChanging(this, e.PropertyName);

    [Reactive]
    public double HeaderHeightPercent
    {
        get => _headerHeightPercent;
        set
        {
            // Equal values return early so bindings receive no redundant notification. The same
            // guard appears in every explicit setter below; strings compare ordinally and the
            // commands compare by reference.
            if (_headerHeightPercent == value)
            {
                return;
            }

            _headerHeightPercent = value;
            RaisePropertyChanged(new PropertyChangedEventArgs(nameof(HeaderHeightPercent)));
        }
    }

    [Reactive]
    public string Title
    {
        get => _title;
        set
        {
            if (string.Equals(_title, value, StringComparison.Ordinal))
            {
                return;
            }

            _title = value;
            RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Title)));
        }
    }

    /// <summary>
    /// Check for if there is network connection to help with Maui Cross Platform Internet Connectivity Checks
    /// </summary>
    [Reactive]
    public bool HasNetworkConnection => _connectivityChecks.HasNetworkConnection;

    [Reactive]
    public string AlertMessage
    {
        get => _alertMessage;
        set
        {
            if (string.Equals(_alertMessage, value, StringComparison.Ordinal))
            {
                return;
            }

            _alertMessage = value;
            RaisePropertyChanged(new PropertyChangedEventArgs(nameof(AlertMessage)));
        }
    }

    [Reactive]
    public bool ShowAlertMessage
    {
        get => _showAlertMessage;
        set
        {
            if (_showAlertMessage == value)
            {
                return;
            }

            _showAlertMessage = value;
            RaisePropertyChanged(new PropertyChangedEventArgs(nameof(ShowAlertMessage)));
        }
    }

    [Reactive]
    public bool IsSuccessAlertMessage
    {
        get => _isSuccessAlertMessage;
        set
        {
            if (_isSuccessAlertMessage == value)
            {
                return;
            }

            _isSuccessAlertMessage = value;
            RaisePropertyChanged(new PropertyChangedEventArgs(nameof(IsSuccessAlertMessage)));
        }
    }

    [Reactive]
    public bool UseGenericHeader
    {
        get => _useGenericHeader;
        set
        {
            if (_useGenericHeader == value)
            {
                return;
            }

            _useGenericHeader = value;
            RaisePropertyChanged(new PropertyChangedEventArgs(nameof(UseGenericHeader)));
        }
    }

    [Reactive]
    public bool IsBackButtonVisible
    {
        get => _isBackButtonVisible;
        set
        {
            if (_isBackButtonVisible == value)
            {
                return;
            }

            _isBackButtonVisible = value;
            RaisePropertyChanged(new PropertyChangedEventArgs(nameof(IsBackButtonVisible)));
        }
    }

    [Reactive]
    public bool ViewModelPopping
    {
        get => _viewModelPopping;
        set
        {
            if (_viewModelPopping == value)
            {
                return;
            }

            _viewModelPopping = value;
            RaisePropertyChanged(new PropertyChangedEventArgs(nameof(ViewModelPopping)));
        }
    }

    [Reactive]
    public float DefaultHeaderHeight
    {
        get => _defaultHeaderHeight;
        set
        {
            if (_defaultHeaderHeight == value)
            {
                return;
            }

            _defaultHeaderHeight = value;
            RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DefaultHeaderHeight)));
        }
    }

    /// <summary>
    /// Returns App.Settings on every read, so this property always reflects the current global
    /// settings object.
    /// </summary>
    [Reactive]
    public IAppSettings AppSettings => App.Settings;

    [Reactive]
    public string AppVersionNumber
    {
        get => _appVersionNumber;
        set
        {
            if (string.Equals(_appVersionNumber, value, StringComparison.Ordinal))
            {
                return;
            }

            _appVersionNumber = value;
            RaisePropertyChanged(new PropertyChangedEventArgs(nameof(AppVersionNumber)));
        }
    }
    /// <summary>
    /// Resolves a service from App.Services once per type and returns the cached instance
    /// afterwards. A null result from GetService is also stored, so later calls for that type
    /// return null without asking the container again.
    /// </summary>
    protected T Service<T>() where T : class
    {
        var name = typeof(T).ToString();

        if (!_services.ContainsKey(name))
        {
            var service = App.Services.GetService<T>();
            _services.Add(name, service);
        }

        return (T)_services[name];
    }


    public ReactiveCommand<Unit, Unit> TermsAndConditionsCommand
    {
        get => _termsAndConditionsCommand;
        set
        {
            if (Equals(_termsAndConditionsCommand, value))
            {
                return;
            }

            _termsAndConditionsCommand = value;
            RaisePropertyChanged(new PropertyChangedEventArgs(nameof(TermsAndConditionsCommand)));
        }
    }

    public ReactiveCommand<Unit, Unit> CaliforniaPolicyCommand
    {
        get => _californiaPolicyCommand;
        set
        {
            if (Equals(_californiaPolicyCommand, value))
            {
                return;
            }

            _californiaPolicyCommand = value;
            RaisePropertyChanged(new PropertyChangedEventArgs(nameof(CaliforniaPolicyCommand)));
        }
    }

    public ReactiveCommand<Unit, Unit> PrivacySecurityCommand
    {
        get => _privacySecurityCommand;
        set
        {
            if (Equals(_privacySecurityCommand, value))
            {
                return;
            }

            _privacySecurityCommand = value;
            RaisePropertyChanged(new PropertyChangedEventArgs(nameof(PrivacySecurityCommand)));
        }
    }

    public ReactiveCommand<string, Unit> CallCommand
    {
        get => _callCommand;
        set
        {
            if (Equals(_callCommand, value))
            {
                return;
            }

            _callCommand = value;
            RaisePropertyChanged(new PropertyChangedEventArgs(nameof(CallCommand)));
        }
    }

    /// <summary>
    /// Does nothing in the base class. Derived view models override it to receive their navigation
    /// data.
    /// </summary>
    public virtual async Task Init(NavModel initData)
    {
    }

    /// <summary>
    /// Treats a missing current page as a login page as well. On a login page, session tracking is
    /// not started, and that flag is passed to the connectivity listener.
    /// </summary>
    public virtual void ViewIsAppearing(object sender, EventArgs e)
    {
        // Store the current page reference
        var currentPage = _navigationService.CurrentPage;

        // Determine if the current page is a login page
        var isLoginPage = currentPage == null ||
                          currentPage is LoginView ||
                          currentPage is LoginView_JALTARIX;

        // starts session tracking on non-login pages
        if (!App.SessionMgr.IsSessionTracking() && !isLoginPage)
        {
            // The returned task is not awaited, so the method continues while session tracking
            // starts.
            App.SessionMgr.StartTrackSessionAsync();
        }

        // The listener started here is stopped in ViewIsDisappearing, so each appearance is paired
        // with a disappearance.
        _connectivityChecks.StartListening(isLoginPage);
    }

    public virtual void ViewIsDisappearing(object sender, EventArgs e)
    {
        _connectivityChecks.StopListening();
    }

    public virtual void HidePopup()
    {
        
        Console.WriteLine($"{GetType()} Hiding Popup");
        _popupHelper.HidePopup();
    }

    /// <summary>
    /// The task is awaited only while HasNetworkConnection is true. When offline the method returns
    /// null, so callers must handle a null response.
    /// </summary>
    public async Task<T> ApiInvoker<T>(Task<T> function)
        where T : GenericResponse
    {
        if (_connectivityChecks.HasNetworkConnection)
        {
            return await function;
        }

        return null;
    }

    /// <summary>
    /// Filters raw coverages by brand and wraps the rest in CoverageExtendedModel. A null list
    /// gives an empty list. A coverage with a null Name matches no code and is always kept.
    /// </summary>
    public List<CoverageExtendedModel> ConvertCoverage(List<CoverageModel> list, IPolicy policy)
    {
        var ret = new List<CoverageExtendedModel>();
        if (null == list)
        {
            return ret;
        }

        foreach (var item in list)
        {
            string coverage = item.Name?.ToUpper();
            // For JALTARIX360 or Encompass, these property coverages are skipped only when Limit
            // is exactly the string "0". For example, "covb" with Limit "0" is dropped, while
            // Limit "0.00" keeps it.
            if (
                (App.IsBrandJALTARIX360 || App.IsBrandEncompass ) && 
                (
                    coverage == "COVB" 
                    || coverage == "COVC" 
                    || coverage == "COVD" 
                    || coverage == "FAIRRENTALVALUE" 
                    || coverage  == "BLDGPROPPROT"
                ) && item.Limit == "0"
            )
                continue;
            // Umbrella and excess coverages are dropped for JALTARIX360, and for Encompass when
            // the policy's SubProduct contains "SSE". A null SubProduct on a non-null policy would
            // throw here.
            if ((App.IsBrandEncompass && null != policy && policy.SubProduct.ToUpper().Contains("SSE")) || App.IsBrandJALTARIX360)
            {
                if (coverage == "EXCESSUMBI" || coverage == "EXCESSUIMBI"  ||
                    coverage == "UMBADDLPROP" ||
                    coverage == "UMBPERSINJURY" || coverage == "EXCESSUMUIMBI" ||
                    coverage == "UMBLIAB" || coverage == "UMBRENTPROPLIAB")
                {
                    continue;
                }
            }
            // These package and excess codes are hidden only for JALTARIX360.
            if (App.IsBrandJALTARIX360 && (
                    coverage == "ONEPROTPREMIER"
                    || coverage  == "ONEPROTPREFERRED"
                    || coverage == "ONEPROTELITE"
                    || coverage == "ONEPROTSIGNATURE"
                    || coverage == "EXCESSUM"
                    || coverage == "EXCESSUIM"
                ))
            {
                continue;
            }
            ret.Add(new CoverageExtendedModel(item, policy));
        }

        return ret;
    }

    /// <summary>
    /// Returns the e-signature status for a policy and never throws, because cache, service and
    /// other errors all become an unsuccessful response.
    /// </summary>
    public async Task<ValueResponse<ESignatureStatusModel>> GetESignStatusAsync(int policyId)
    {
        // If we call this method from simultaneous threads, then we can run into a case where one thread calls the API
        // and returns the e-signature status before the other thread finishes asking the API for that same status.
        // This causes valid threads asking the service for e-signature status to fail. To prevent this, we lock other
        // threads from executing the e-signature status stuff until the first thread finishes.
        await GetESignStatusAsyncSemaphore.WaitAsync();

        try
        {
            // Step 0 - Check cache (kept for the policy it was asked for)
            var esignStatusCached = await _stateManagerContainer.Session.GetAsync<ValueResponse<ESignatureStatusModel>>("EsignStatusData");
            // A cached response is reused only if the stored policy id equals the requested one. A
            // status cached for policy 12 is therefore not returned for policy 15, and a fresh
            // call is made.
            if (esignStatusCached != null && await _stateManagerContainer.Session.GetAsync<int?>("EsignStatusPolicyId") == policyId)
            {
                return esignStatusCached;
            }

            // Step 1 - Make call to Service for Policy Data
            _eSignStatusService = Service<IESignatureStatusService>();
            // The service call is made with the brand's e-signature URI from settings.
            var status = await _eSignStatusService.GetStatusAsync(policyId, App.Settings.AppURIForEsign);

            // Step 2 - Distinguish success/failure and act accordingly
            var isSuccessful = status?.Successful ?? false;

            if (isSuccessful)
            {
                // Only successful responses are cached, together with their policy id, so failures
                // are retried on the next call.
                await _stateManagerContainer.Session.SetAsync("EsignStatusData", status);
                await _stateManagerContainer.Session.SetAsync("EsignStatusPolicyId", policyId);
            }
            else if (!isSuccessful)
            {
                // The failure message is the first message returned. If the response or its
                // message list is null or empty, a fixed text is used instead.
                var errorMessage = status?.Messages != null && status.Messages.Count > 0
                    ? status.Messages[0]
                    : "No message was returned from the Shared Client.";

                status = ESignStatusFailure(errorMessage);
            }

            return status;
        }
        catch (Exception e)
        {
            // Exceptions from the cache or the service are logged and turned into an unsuccessful
            // response with the exception message.
            return ESignStatusFailure(e.Message, e);
        }
        finally
        {
            // The semaphore is released in finally so that a failed or early-returning call never
            // blocks later callers.
            GetESignStatusAsyncSemaphore.Release();
        }
    }

    /// <summary>
    /// Logs a wrapped exception with a BaseViewModel prefix, keeping any original exception as its
    /// inner exception. The response it returns carries only the plain error message, without that
    /// prefix.
    /// </summary>
    private ValueResponse<ESignatureStatusModel> ESignStatusFailure(string errMsg, Exception? ex = null)
    {
        //can be caught by any handlers that request esign status and want to check that the succeeded or not.
        string exMessage = $"Failed to load e-signature status in BaseViewModel. The error message was: {errMsg}";
        ex = ex == null ? new Exception(exMessage) : new Exception(exMessage, ex);

        LoggingService.LogException(ex, null, true);

        // Value is null and Successful is false, so callers should check Successful before reading
        // Value.
        return new ValueResponse<ESignatureStatusModel> { Successful = false, Value = null, Messages = new List<string> { errMsg } };
    }
}
