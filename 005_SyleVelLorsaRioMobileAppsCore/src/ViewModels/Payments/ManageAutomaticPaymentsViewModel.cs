using System.Reactive;
using CommunityToolkit.Maui.Converters;
using CommunityToolkit.Mvvm.Messaging;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.AutoPay;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Methods;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;

/// <summary>
/// Enrolls the policy handed over in NavModel.Policy in automatic payments, or changes or removes
/// them, through the shared client's IAutoPayViewModel: a saved payment method or a new one typed
/// into AutoPay.RequestModel (UseNewPaymentMethod), and a draft day. An enrollment or a change ends
/// on AutomaticConfirmationView; a removal, once the user confirms it in the popup, is announced with
/// AutoPayMessage "RemoveAutoPayCompleted".
/// </summary>
public class ManageAutomaticPaymentsViewModel : PolicyBaseViewModel
{
    /// <summary>Raised with true to open the draft day picker and false to close it.</summary>
    public event Action<bool> OpenClosePicker;

    public ManageAutomaticPaymentsViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n,
        IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc)
        : base(l, essentials, p, n, m, c, idc)
    {
        AutoPay = Service<IAutoPayViewModel>();
        Title = "Manage Automatic Payments";
        UseGenericHeader = true;
        IsBackButtonVisible = true;

        OpenDraftDatePickerCommand = ReactiveCommand.Create(ExecuteOpenCloseDraftDatePicker);
        var canUpdate = this.WhenAnyValue(x => x.SelectedPaymentMethod, x => x.UseNewPaymentMethod, x => x.SelectedDraftDate, x => x.AcceptTerms,
            (method, useNew, day, accepted) => (method is not null || useNew) && day is not null && accepted);
        UpdateCommand = ReactiveCommand.CreateFromTask(ExecuteUpdateAsync, canUpdate);
        RemoveCommand = ReactiveCommand.CreateFromTask(ExecuteRemoveAsync);
    }

    /// <summary>The shared client's automatic payments: the request, draft days, installments, remove warnings.</summary>
    public IAutoPayViewModel AutoPay { get; }

    /// <summary>True while the policy is not enrolled yet: the update enrolls it.</summary>
    [Reactive] public bool IsEnrollment { get; set; }
    [Reactive] public List<PaymentMethodModel> SavedPaymentMethods { get; set; }
    [Reactive] public PaymentMethodModel SelectedPaymentMethod { get; set; }
    /// <summary>The payments draw on the method typed into AutoPay.RequestModel instead of a saved one.</summary>
    [Reactive] public bool UseNewPaymentMethod { get; set; }
    [Reactive] public List<DraftDates> DraftDays { get; set; }
    [Reactive] public DraftDates SelectedDraftDate { get; set; }
    [Reactive] public bool AcceptTerms { get; set; }
    [Reactive] public bool IsDraftDatePickerOpen { get; set; }

    public List<string> PaymentTypes { get; } = new() { "card", "check" };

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

        IsEnrollment = Policy?.Flags?.IsEnrolledInAutoPay != true;
        Title = IsEnrollment ? "Enroll in Automatic Payments" : "Manage Automatic Payments";
        await AutoPay.InitializeAsync();
        var methods = await _paymentMethodsService.GetSavedPaymentMethodsAsync(Policy?.PolicyNumber);
        SavedPaymentMethods = methods?.Items?.ToList() ?? new List<PaymentMethodModel>();
        SelectedPaymentMethod = SavedPaymentMethods.FirstOrDefault();
        UseNewPaymentMethod = SelectedPaymentMethod is null;
        DraftDays = AutoPay.AvailableDraftDays.Select(day => new DraftDates { Title = $"Day {day} of each month", Day = day }).ToList();
        SelectedDraftDate = DraftDays.FirstOrDefault(d => d.Day == AutoPay.RequestModel.DraftDay);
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
        var request = AutoPay.RequestModel;
        if (!UseNewPaymentMethod)
        {
            var saved = SelectedPaymentMethod;
            request.Id = saved.Id;
            request.Type = saved.Type;
            request.LastFourDigits = saved.LastFourDigits;
            request.AccountHolderName = saved.AccountHolderName;
            request.SavedCardType = saved.SavedCardType;
            request.CardNumber = saved.CardNumber;
            request.ZipCode = saved.ZipCode;
            request.ExpirationMonth = saved.ExpirationMonth;
            request.ExpirationYear = saved.ExpirationYear;
            request.SecurityCode = saved.SecurityCode;
            request.BankName = saved.BankName;
            request.RoutingNumber = saved.RoutingNumber;
            request.AccountNumber = saved.AccountNumber;
            request.CheckAccountType = saved.CheckAccountType;
        }

        request.DraftDay = SelectedDraftDate.Day;
        request.AcceptTerms = AcceptTerms;
        // A new method must pass the request model's own validation first.
        var errors = UseNewPaymentMethod ? request.Validate().Select(e => e.ErrorMessage).ToList() : new List<string>();
        if (errors.Count == 0 && await AutoPay.SubmitAutoPayAsync())
        {
            await _navigationService.PushViewModel<AutomaticConfirmationViewModel>(new NavModel { Data = IsEnrollment });
            return;
        }

        await ShowFailureAsync(errors.Count > 0 ? errors : AutoPay.Messages);
    }

    /// <summary>The removal waits for the user's yes in the popup, which also shows the shared client's warnings.</summary>
    private async Task ExecuteRemoveAsync()
    {
        if (!AutoPay.AllowRemoveAutoPay)
        {
            await ShowFailureAsync(AutoPay.RemoveWarnings);
            return;
        }

        await _popupHelper.ShowPopup(new PopUpConfigModel
        {
            Title = "Remove Automatic Payments",
            Description = string.Join(Environment.NewLine, AutoPay.RemoveWarnings.Prepend(AppResources.RemoveAutomatiucPaymentsBody)),
            ButtonMode = Constants.PopUpButtonMode.TwoButtons,
            AcceptButtonTitle = "Remove",
            AcceptAction = async () =>
            {
                _popupHelper.HidePopup();
                await RemoveAsync();
            },
            DeclineButtonTitle = AppResources.CancelButtonText,
            DeclineAction = _popupHelper.HidePopup,
        });
    }

    private async Task RemoveAsync()
    {
        if (await AutoPay.RemoveAutoPayAsync())
        {
            WeakReferenceMessenger.Default.Send(new AutoPayMessage("RemoveAutoPayCompleted"));
            await _navigationService.PopViewModel();
            return;
        }

        await ShowFailureAsync(AutoPay.Messages);
    }

    private async Task ShowFailureAsync(IEnumerable<string> messages)
    {
        var text = string.Join(Environment.NewLine, messages ?? Enumerable.Empty<string>());
        await _popupHelper.ShowPopup(new PopUpConfigModel
        {
            Title = "Something went wrong",
            Description = string.IsNullOrEmpty(text) ? "Your automatic payments could not be changed. Please try again." : text,
            ButtonMode = Constants.PopUpButtonMode.CloseOnly,
            CloseButtonAction = _popupHelper.HidePopup,
        });
    }
}
