/*
 * Offers a one-tap emergency call. PlaceCallCommand asks the essentials wrapper to dial 911. The
 * view model also holds an essentials wrapper fetched from the service locator and an
 * OnCancelCommand property that raises change notifications when it is assigned.
 */
using System.Reactive;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using ReactiveUI;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide
{
    public class RoadSideCall911ViewModel : PolicyBaseViewModel
    {
        public readonly IEssentialsWrapper _essentialsService;
        
        private ReactiveCommand<Unit, Unit> _onCancelCommand;
        private ICommand _placeCallCommand;
        
        public ReactiveCommand<Unit, Unit> OnCancelCommand
        {
            get => _onCancelCommand;
            set
            {
                if (Equals(_onCancelCommand, value))
                {
                    return;
                }

                _onCancelCommand = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The ??= operator builds the command on first access and returns the same instance on
        /// every later read.
        /// </summary>
        public ICommand PlaceCallCommand => _placeCallCommand ??= new Command(ExecutePlaceCallCommand);
        
        public RoadSideCall911ViewModel(
            ILoggingService l,
            IEssentialsWrapper essentials,
            IPopUpHelper p,
            INavigationService n,
            IMessagingCenterWrapper m,
            IConnectivityChecks c,
            IDCardService idc
        ) : base(l, essentials, p, n, m, c, idc)
        {
            _essentialsService = this.Service<IEssentialsWrapper>();
        }
        
        /// <summary>
        /// The method is async void, so it runs as a command handler with no task for callers to
        /// await.
        /// </summary>
        private async void ExecutePlaceCallCommand()
        {
            // Dials through the wrapper handed to the base class, not the one stored in
            // _essentialsService.
            _essentials.PlacePhoneCall("911");
        }
    }
}
