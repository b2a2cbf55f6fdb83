/*
 * Roadside question screen that sets its title to the roadside assistance text. Every other
 * behaviour comes from RoadsideQuestionsViewModel, to which the constructor passes all its
 * services, including the events service.
 */
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Events;
using ReactiveUI.Fody.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide
{
    public class RoadsideFinalQuestionsViewModel : RoadsideQuestionsViewModel
    {
        public RoadsideFinalQuestionsViewModel(
            ILoggingService l,
            IEssentialsWrapper essentials,
            IPopUpHelper p,
            INavigationService n,
            IMessagingCenterWrapper m,
            IConnectivityChecks c,
            IDCardService idc,
            IEventsService ev)
            : base(l, essentials, p, n, m, c, idc, ev)
        {
            // This is set after the base constructor has run, so it replaces any title the base
            // assigns.
            Title = AppResources.RoadSideAssistanceTitle;
        }
    }
}
