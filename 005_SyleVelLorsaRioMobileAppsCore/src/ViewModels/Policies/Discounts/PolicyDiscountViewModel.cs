/*
 * Shows the discounts of the policy passed in through navigation. The constructor sets only the
 * title. Init runs the base Init, then casts the navigation data to a policy and copies its
 * discounts into a bindable collection.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Microsoft.Maui;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Discounts;

public class PolicyDiscountViewModel : PolicyBaseViewModel
{
    public PolicyDiscountViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n,
        IMessagingCenterWrapper m, IConnectivityChecks c,
        IDCardService idc) : base(l, essentials, p, n, m, c, idc)
    {
        Title = "Policy Discounts";
    }

    #region Properties

    [Reactive] public ObservableCollection<DiscountModel> Discounts { get; set; }

    #endregion

    public override async Task Init(NavModel initData)
    {
        await base.Init(initData);
        // The direct cast throws if Data holds another type, and a null initData throws here. A
        // null Data leaves Policy null and Discounts unset.
        Policy = (PolicyModel)initData.Data;
        if (Policy?.Discounts != null)
        {
            Discounts = new ObservableCollection<DiscountModel>(Policy.Discounts);
        }
    }
}
