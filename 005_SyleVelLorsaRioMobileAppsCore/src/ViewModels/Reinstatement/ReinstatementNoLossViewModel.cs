/*
 * Confirmation step of reinstatement. The submit command stays disabled until Agreed is true. On
 * submit it stores a reinstatement payment in session state and then moves on to adding a payment
 * method. Exceptions thrown by Submit go to the logging service rather than surfacing to the
 * caller.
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
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Reinstatement;

public class ReinstatementNoLossViewModel : PaymentBaseViewModel
{
    [Reactive]
    public bool Agreed { get; set; }

    public ReactiveCommand<Unit, Unit> SubmitCommand { get; }

    public ReinstatementNoLossViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p,
                                        INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc)
        : base(l, essentials, p, n, m, c, idc)
    {
        // Emits false while Agreed is false, so SubmitCommand cannot execute until the user ticks
        // the agreement.
        var continueEnabled = this.WhenAnyValue(x => x.Agreed, agreed => agreed == true);
        SubmitCommand = ReactiveCommand.CreateFromTask(Submit, continueEnabled);
        SubmitCommand.ThrownExceptions.Subscribe(exception =>
        {
            LoggingService.LogException(exception);
        });
    }

    private async Task Submit()
    {
        // Overwrites any PaymentState stored earlier, with PayToReinstate forced to true. Because
        // this write is awaited first, a failure here skips the navigation below.
        await _stateManagerContainer.Session.SetAsync("PaymentState", new PaymentModel
        {
            Amount = ReinstatementDetails.AmountDueToReinstate.Value,
            PolicyId = Policy.PolicyId,
            PayToReinstate = true
        });

        await _navigationService.PushViewModel<AddPaymentMethodViewModel>(new NavModel
        {
            Title = "Reinstate Policy",
            Data = Policy
        }, true);
    }
}
