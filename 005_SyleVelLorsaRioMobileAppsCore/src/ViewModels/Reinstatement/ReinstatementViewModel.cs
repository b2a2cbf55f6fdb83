/*
 * First reinstatement screen, where the user either pays the outstanding balance or goes on to pay
 * the amount due to reinstate. ReinstatementHasOutstandingBalance is derived from
 * ReinstatementDetails.OutstandingBalance. ViewIsAppearing forces the outstanding-balance choice
 * when the policy is not eligible. The command writes a PaymentModel under the PaymentState
 * session key. It then pushes either the payment-method chooser or ReinstatementNoLossViewModel,
 * depending on that same choice.
 */
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Apply;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Reactive;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Reinstatement;

public class ReinstatementViewModel : PaymentBaseViewModel
{
    private readonly ObservableAsPropertyHelper<bool> reinstatementHasOutstandingBalance;

    [Reactive]
    public bool OutstandingBalanceRBSelected { get; set; }

    public bool ReinstatementHasOutstandingBalance => reinstatementHasOutstandingBalance.Value;

    private ReactiveCommand<Unit, Unit> _navigateToReinstatementNoLossCommand;

    public ReactiveCommand<Unit, Unit> NavigateToReinstatementNoLossCommand
    {
        get => _navigateToReinstatementNoLossCommand;
        set
        {
            if (Equals(_navigateToReinstatementNoLossCommand, value))
            {
                return;
            }

            _navigateToReinstatementNoLossCommand = value;
            this.RaisePropertyChanged(nameof(NavigateToReinstatementNoLossCommand));
        }
    }

    public ReinstatementViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p,
                                  INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc)
        : base (l, essentials, p, n, m, c, idc)
    {
        NavigateToReinstatementNoLossCommand = ReactiveCommand.CreateFromTask(ExecutePaymentFlow);

        // The lifted comparison yields false for a null balance: 0 gives false, 25.00 gives true
        // and null gives false. Until the chain first emits, the helper reports the default value,
        // false.
        reinstatementHasOutstandingBalance = this.WhenAnyValue<ReinstatementViewModel, bool, decimal?>(
            x => x.ReinstatementDetails.OutstandingBalance,
            balance => balance > 0)
            .ToProperty(this, x => x.ReinstatementHasOutstandingBalance);
    }

    public override async Task Init(NavModel initData)
    {
        await base.Init(initData);
        Title = "Reinstate Policy";
    }

    public override void ViewIsAppearing(object sender, EventArgs e)
    {
        base.ViewIsAppearing(sender, e);
        // Null details count as not eligible. This method only ever sets the flag and never clears
        // it, so for an eligible policy the user's own pick stands.
        if (ReinstatementDetails?.IsEligible != true)
        {
            OutstandingBalanceRBSelected = true;
        }
    }

    private async Task ExecutePaymentFlow()
    {
        // Example: an eligible policy with the radio button unselected stores AmountDueToReinstate
        // with PayToReinstate true. An ineligible policy has the flag forced on, so it stores
        // OutstandingBalance with PayToReinstate false. The ! only quiets the compiler;
        // OutstandingBalance.Value still throws when the balance is null.
        await this._stateManagerContainer.Session.SetAsync(key: "PaymentState", value: new PaymentModel
        {
            Amount = OutstandingBalanceRBSelected
                            ? ReinstatementDetails.OutstandingBalance!.Value
                            : ReinstatementDetails.AmountDueToReinstate!.Value,
            PolicyId = Policy.PolicyId,
            PayToReinstate = !OutstandingBalanceRBSelected && ReinstatementDetails?.IsEligible == true
        });

        if (OutstandingBalanceRBSelected)
        {
            await _navigationService.PushViewModel<ChoosePaymentMethodViewModel>(new NavModel
            {
                Title = "Make A Payment",
                Policy = Policy
            }, true);
        }
        else
        {
            await _navigationService.PushViewModel<ReinstatementNoLossViewModel>(new NavModel
            {
                Title = "Reinstate Policy",
                Policy = Policy
            }, true);
        }
    }
}
