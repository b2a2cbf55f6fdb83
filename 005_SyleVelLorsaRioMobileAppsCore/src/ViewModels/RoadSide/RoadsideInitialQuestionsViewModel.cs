/*
 * Opening roadside question screen, built the same way as RoadsideFinalQuestionsViewModel. It
 * forwards all services, including the events service, to RoadsideQuestionsViewModel and only sets
 * the roadside assistance title, leaving question handling to that base.
 */
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Events;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide
{
    public class RoadsideInitialQuestionsViewModel : RoadsideQuestionsViewModel
    {
        public RoadsideInitialQuestionsViewModel(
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
            Title = AppResources.RoadSideAssistanceTitle;
        }
    }
}
