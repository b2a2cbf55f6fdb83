/*
 * Backs the confirmation screen shown after an automatic payment change. The screen shows one of
 * two messages, chosen by a boolean passed in through navigation, and its done command goes back
 * two levels of the navigation stack. Init reads the flag, and the flag's setter also refreshes
 * the computed message for bound views.
 */
using System;
using System.Reactive;
using System.Threading.Tasks;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;

public class AutomaticConfirmationViewModel : BaseViewModel
{
    private bool isForEnrollment;

    public bool IsForEnrollment
    {
        get => isForEnrollment;
        set
        {
            if (isForEnrollment == value)
            {
                return;
            }

            isForEnrollment = value;
            // ConfirmationMessage is computed from this flag with no backing field, so it must be
            // announced here or bound views keep the old text.
            this.RaisePropertyChanged(nameof(ConfirmationMessage));
            this.RaisePropertyChanged(nameof(IsForEnrollment));
        }
    }

    private ReactiveCommand<Unit, Unit> onDoneCommand;

    public ReactiveCommand<Unit, Unit> OnDoneCommand
    {
        get => onDoneCommand;
        set
        {
            if (Equals(onDoneCommand, value))
            {
                return;
            }

            onDoneCommand = value;
            this.RaisePropertyChanged(nameof(OnDoneCommand));
        }
    }

    public AutomaticConfirmationViewModel(IFeatureChecker featureChecker, ILoggingService loggingService,
        IEssentialsWrapper essentialsWrapper, IPopUpHelper popUpHelper, INavigationService navigationService,
        IMessagingCenterWrapper messagingCenter, IConnectivityChecks connectivityChecks) : base(loggingService,
        essentialsWrapper, popUpHelper, navigationService, messagingCenter, connectivityChecks)
    {
        OnDoneCommand = ReactiveCommand.CreateFromTask(NavigateToPaymentsScreen);
    }

    public override async Task Init(NavModel initData)
    {
        await base.Init(initData);
        // Only a boxed bool in Data changes the flag; a null initData or any other payload leaves
        // it false, which shows the update message.
        if (initData is { Data: bool })
        {
            IsForEnrollment = (bool)initData.Data;
        }

        PageState = CommunityToolkit.Maui.Converters.LayoutState.None;
    }

    public string ConfirmationMessage => IsForEnrollment
        ? "Automatic Payment enrollment has been completed successfully!"
        : "Automatic Payment method has been successfully updated.";

    private async Task NavigateToPaymentsScreen()
    {
        // Popping twice closes this screen and the page beneath it.
        await _navigationService.PopViewModel(true, false);
        await _navigationService.PopViewModel(true, false);
    }
}
