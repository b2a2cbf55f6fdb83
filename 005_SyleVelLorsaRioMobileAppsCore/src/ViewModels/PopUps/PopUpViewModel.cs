/*
 * Holds the popup configuration currently on screen and raises a change notification only when a
 * different value (by Equals) is assigned, so bindings refresh once per swap. Each command reads
 * ConfigModel when it executes, not when it is built, so assigning a new config rewires all three
 * buttons without recreating the commands.
 */
using System.Reactive;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using ReactiveUI;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.PopUps;

/// <summary>
/// Backs GenericPopUpView and ScheduleView: the buttons run the actions of the shown
/// PopUpConfigModel. Close without an action of its own closes the popup.
/// </summary>
public class PopUpViewModel : BaseViewModel
{
    private PopUpConfigModel _configModel;

    public PopUpConfigModel ConfigModel
    {
        get => _configModel;
        set
        {
            if (Equals(_configModel, value)) return;
            _configModel = value;
            this.RaisePropertyChanged(nameof(ConfigModel));
        }
    }

    public ReactiveCommand<Unit, Unit> AcceptButtonCommand { get; }
    public ReactiveCommand<Unit, Unit> DeclineButtonCommand { get; }
    public ReactiveCommand<Unit, Unit> CloseButtonCommand { get; }

    public PopUpViewModel(ILoggingService l,
            IEssentialsWrapper essentials, IPopUpHelper p,
            INavigationService n, IMessagingCenterWrapper m,
            IConnectivityChecks c) : base(l, essentials, p, n, m, c)
    {
        // A null ConfigModel or a null action makes the command do nothing instead of throwing;
        // Decline works the same way.
        AcceptButtonCommand = ReactiveCommand.Create(() => ConfigModel?.AcceptAction?.Invoke());
        DeclineButtonCommand = ReactiveCommand.Create(() => ConfigModel?.DeclineAction?.Invoke());
        CloseButtonCommand = ReactiveCommand.Create(() =>
        {
            if (ConfigModel?.CloseButtonAction is { } close)
            {
                close();
                // Returning here skips HidePopup, so the popup stays shown unless the custom close
                // action hides it itself.
                return;
            }

            _popupHelper.HidePopup();
        });
    }
}
