/*
 * Backs the cancel step of the roadside flow. OnCancelCommand, built in the constructor, pops
 * pages within the current tab until RoadSideViewModel is reached, which returns the user to the
 * add-location page.
 */
using System.Reactive;
using System.Threading.Tasks;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using ReactiveUI;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide
{
    public class RoadSideCancelViewModel : PolicyBaseViewModel
    {
        private ReactiveCommand<Unit, Unit> _onCancelCommand;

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
        
        public RoadSideCancelViewModel(
            ILoggingService l,
            IEssentialsWrapper essentials,
            IPopUpHelper p,
            INavigationService n,
            IMessagingCenterWrapper m,
            IConnectivityChecks c,
            IDCardService idc
        ) : base(l, essentials, p, n, m, c, idc)
        {
            // A ReactiveCommand cannot execute while a run is still in progress, so a second tap
            // during the navigation does not start another pop.
            OnCancelCommand = ReactiveCommand.CreateFromTask(ExecuteCancelAsync);
        }
        
        private async Task ExecuteCancelAsync()
        {
            //pop back to the add location page
            await _navigationService.PopPagesBackToViewModelFromWithinTab<RoadSideViewModel>();
        }
    }
}
