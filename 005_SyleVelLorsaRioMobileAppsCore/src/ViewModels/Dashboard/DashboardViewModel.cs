using System.Reactive;
using CommunityToolkit.Maui.Converters;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Claims;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments.PaymentService;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Schedule;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;

/// <summary>
/// The home tab: a welcome for the signed-in user, the policies, the agent, the notification card,
/// the upcoming installments and the ID card, claims, roadside, pay now and call actions.
/// </summary>
public class DashboardViewModel : PolicyBaseViewModel
{
    private readonly IDCardService _idCardService;
    private readonly IPaymentFlowService _paymentFlowService;

    public DashboardViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n,
        IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc, IPaymentFlowService pfs)
        : base(l, essentials, p, n, m, c, idc)
    {
        _idCardService = idc;
        _paymentFlowService = pfs;
        Title = "Home";
        LoadingText = "Loading...";
        PageState = LayoutState.Loading;

        IDCardCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            LoggingService.LogEvent(LogEventNames.Home_ID_Card_Click);
            if (Policy is PolicyModel term && await IsIdCardAllowed(term))
            {
                await _idCardService.HandleIDCardClick(term);
            }
        });
        ClaimsCommand = ReactiveCommand.CreateFromTask(() =>
        {
            LoggingService.LogEvent(LogEventNames.Home_Claims_Clicks);
            return _navigationService.PushViewModel<ClaimsViewModel>(true, false, false);
        });
        RoadSideCommand = ReactiveCommand.CreateFromTask(() =>
        {
            LoggingService.LogEvent(LogEventNames.Home_Roadside_Click);
            return _navigationService.PushViewModel<RoadSideViewModel>(true, false, false);
        });
        PayNowCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            LoggingService.LogEvent(LogEventNames.Home_Pay_Now_Click);
            await _paymentFlowService.ExecutePaymentFlow(ReinstatementDetails, CurrentTerm, RenewalTerm, BillingDetails, RenewalBillingDetails, IsRenewalAvailable);
        });
        PageRetryCommand = new Command(async () => await Init(NavData));
    }

    [Reactive] public string WelcomeMessage { get; set; }
    [Reactive] public bool ButtonBoxIsVisible { get; set; }
    [Reactive] public bool AgentChannelVisibility { get; set; }
    [Reactive] public AgentDetailsModel AgentDetails { get; set; }
    [Reactive] public List<IPolicy> MyPolicies { get; set; }
    [Reactive] public List<ScheduledInstallmentModel> ScheduledInstallmentItems { get; set; }
    [Reactive] public bool IsPaymentScheduleAvailable { get; set; }

    public ReactiveCommand<Unit, Unit> IDCardCommand { get; }
    public ReactiveCommand<Unit, Unit> ClaimsCommand { get; }
    public ReactiveCommand<Unit, Unit> RoadSideCommand { get; }
    public ReactiveCommand<Unit, Unit> PayNowCommand { get; }
    public Command PageRetryCommand { get; }

    private NavModel NavData { get; set; }

    public override async Task Init(NavModel initData)
    {
        NavData = initData;
        PageState = LayoutState.Loading;
        try
        {
            // The user is in: the policy's notifications are built from here on.
            _notificationService.FullyLoggedIn = true;
            await base.Init(initData);

            WelcomeMessage = $"Welcome, {AuthUser?.UserName}";
            MyPolicies = await _serviceOrchestrator.GetAllPoliciesAsync();
            ButtonBoxIsVisible = Policy is not null;
            AgentDetails = Policy?.AgentDetails;
            AgentChannelVisibility = AgentDetails is not null;

            ScheduledInstallmentItems = await FeatureManager.IsEnabledAsync("EnablePaymentSchedule")
                ? await GetPaymentScheduleAsync()
                : null;
            IsPaymentScheduleAvailable = ScheduledInstallmentItems?.Count > 0;

            await ShowNotificationCard();
            PageState = LayoutState.None;
        }
        catch (Exception ex)
        {
            LoggingService.LogException(ex, null, true);
            PageState = LayoutState.Error;
        }
    }
}
