/*
 * Backs the additional products detail page under a fixed title. Init runs the base setup first,
 * then marks the page as loading. It copies a PolicyModel passed as navigation data into the
 * inherited Policy, and then clears the loading state.
 */
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using System.Threading.Tasks;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using CommunityToolkit.Maui.Converters;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.AdditionalProducts
{
    public class AdditionalProductsDetailViewModel : PolicyBaseViewModel
    {

        public AdditionalProductsDetailViewModel(
            ILoggingService l,
            IEssentialsWrapper essentials,
            IPopUpHelper p,
            INavigationService n,
            IMessagingCenterWrapper m,
            IConnectivityChecks c,
            IDCardService idc) : base(l, essentials, p, n, m, c, idc)
        {
            Title = "Additional Products";
        }


        public override async Task Init(NavModel initData)
        {
            await base.Init(initData);
            PageState = LayoutState.Loading;

            // Any other payload, or a null initData, leaves Policy as it is.
            if (initData?.Data is PolicyModel policyModel)
            {
                Policy = policyModel;
            }

            // The loading state is cleared right after the copy, with nothing awaited in between.
            PageState = LayoutState.None;
        }
    }
}
