using System.Reactive;
using CommunityToolkit.Maui.Converters;
using CommunityToolkit.Mvvm.Messaging;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.AutoPay;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Methods;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;

/// <summary>
/// Changes or removes the automatic payments of the policy handed over in NavModel.Policy: the
/// saved payment method and the draft day they use. A removal is announced with AutoPayMessage
/// "RemoveAutoPayCompleted".
/// </summary>
public class ManageAutomaticPaymentsViewModel : PolicyBaseViewModel
{
    private readonly IAutoPayService _autoPayService;

    /// <summary>Raised with true to open the draft day picker and false to close it.</summary>
    public event Action<bool> OpenClosePicker;

    public ManageAutomaticPaymentsViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n,
        IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc)
        : base(l, essentials, p, n, m, c, idc)
    {
        _autoPayService = Service<IAutoPayService>();
        Title = "Manage Automatic Payments";
        UseGenericHeader = true;
        IsBackButtonVisible = true;

        OpenDraftDatePickerCommand = ReactiveCommand.Create(ExecuteOpenCloseDraftDatePicker);
        var canUpdate = this.WhenAnyValue(x => x.SelectedPaymentMethod, x => x.AcceptTerms, (method, accepted) => method is not null && accepted);
        UpdateCommand = ReactiveCommand.CreateFromTask(ExecuteUpdateAsync, canUpdate);
        RemoveCommand = ReactiveCommand.CreateFromTask(ExecuteRemoveAsync);
    }

    [Reactive] public List<PaymentMethodModel> SavedPaymentMethods { get; set; }
    [Reactive] public PaymentMethodModel SelectedPaymentMethod { get; set; }
    [Reactive] public int SelectedDraftDay { get; set; } = 1;
    [Reactive] public bool AcceptTerms { get; set; }
    [Reactive] public bool IsDraftDatePickerOpen { get; set; }

    public List<int> DraftDays { get; } = Enumerable.Range(1, 28).ToList();

    public ReactiveCommand<Unit, Unit> OpenDraftDatePickerCommand { get; }
    public ReactiveCommand<Unit, Unit> UpdateCommand { get; }
    public ReactiveCommand<Unit, Unit> RemoveCommand { get; }

    public override async Task Init(NavModel initData)
    {
        PageState = LayoutState.Loading;
        await base.Init(initData);
        if (initData?.Policy is IPolicy policy)
        {
            Policy = policy;
        }

        var methods = await _paymentMethodsService.GetSavedPaymentMethodsAsync(Policy?.PolicyNumber);
        SavedPaymentMethods = methods?.Items?.ToList() ?? new List<PaymentMethodModel>();
        SelectedPaymentMethod = SavedPaymentMethods.FirstOrDefault();
        PageState = LayoutState.None;
    }

    /// <summary>Opens the draft day picker when it is closed and closes it when it is open.</summary>
    public void ExecuteOpenCloseDraftDatePicker()
    {
        IsDraftDatePickerOpen = !IsDraftDatePickerOpen;
        OpenClosePicker?.Invoke(IsDraftDatePickerOpen);
    }

    private async Task ExecuteUpdateAsync()
    {
        var user = await _stateManagerContainer.Session.GetAsync<AuthenticatedUserModel>("User");
        var request = new AutoPayRequestModel
        {
            Id = SelectedPaymentMethod.Id,
            Type = SelectedPaymentMethod.Type,
            LastFourDigits = SelectedPaymentMethod.LastFourDigits,
            AccountHolderName = SelectedPaymentMethod.AccountHolderName,
            DraftDay = SelectedDraftDay,
            AcceptTerms = AcceptTerms,
            SiteName = Policy?.SiteName,
        };

        var response = await _autoPayService.UpdateAutoPayAsync(request, user, Policy);
        await ShowResultAsync(response?.Successful == true, "Your automatic payments have been updated.");
    }

    private async Task ExecuteRemoveAsync()
    {
        var user = await _stateManagerContainer.Session.GetAsync<AuthenticatedUserModel>("User");
        var response = await _autoPayService.RemoveAutoPayAsync(user, Policy);
        if (response?.Successful == true)
        {
            WeakReferenceMessenger.Default.Send(new AutoPayMessage("RemoveAutoPayCompleted"));
            await _navigationService.PopViewModel();
            return;
        }

        await ShowResultAsync(false, null);
    }

    private async Task ShowResultAsync(bool successful, string message)
    {
        await _popupHelper.ShowPopup(new PopUpConfigModel
        {
            Title = successful ? "Automatic Payments" : "Something went wrong",
            Description = successful ? message : "Your automatic payments could not be changed. Please try again.",
            ButtonMode = Constants.PopUpButtonMode.CloseOnly,
            CloseButtonAction = async () =>
            {
                _popupHelper.HidePopup();
                if (successful)
                {
                    await _navigationService.PopViewModel();
                }
            },
        });
    }
}
