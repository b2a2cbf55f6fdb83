/*
 * Lists the vehicles of one policy term for ID cards and opens an ID card page for a tapped
 * vehicle. Init picks the term from the navigation data, or the current term when none is passed,
 * by setting SelectedPolicyId and then Policy. Every displayed property is then computed from
 * SelectedPolicyTerm. The details command first stops RVs for certain brands with a popup, then
 * asks IDCardService whether the vehicle may show a card before navigating.
 */
using System.Collections.Generic;
using System.Reactive;
using System.Threading.Tasks;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Microsoft.Maui.Controls.Shapes;
using CommunityToolkit.Maui.Converters;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using System.Reactive.Linq;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.IDCard;

public class IDCardsListViewModel : PolicyBaseViewModel
{
    private IDCardService _idCardSvc;
    private ReactiveCommand<VehicleModel, Unit>? _iDCardDetailsCommand;
    private int? _selectedPolicyId;

    public ReactiveCommand<VehicleModel, Unit>? IDCardDetailsCommand
    {
        get => _iDCardDetailsCommand;
        set
        {
            if (Equals(_iDCardDetailsCommand, value))
                return;
            _iDCardDetailsCommand = value;
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Recomputed on each read from the selected term's vehicles passed through
    /// FilterWatercraftVehicles; null when there is no term or no vehicle list.
    /// </summary>
    public List<VehicleModel>? Vehicles => SelectedPolicyTerm?.Vehicles?.FilterWatercraftVehicles();

    public string? PolicyNumber => SelectedPolicyTerm?.PolicyNumber;

    public string? Product => SelectedPolicyTerm?.Product;

    public List<DriverModel>? Drivers => SelectedPolicyTerm?.Drivers;

    /// <summary>
    /// Matches SelectedPolicyId against the previous term first, then the renewal term, and falls
    /// back to CurrentTerm once Policy is set. Example: SelectedPolicyId 7, PreviousTerm id 5 and
    /// RenewalTerm id 7 gives RenewalTerm. When SelectedPolicyId and PreviousTerm are both null,
    /// the first comparison holds (null equals null), so the result is null.
    /// </summary>
    public PolicyModel? SelectedPolicyTerm => PreviousTerm?.PolicyId == SelectedPolicyId
                                               ? PreviousTerm
                                               : RenewalTerm?.PolicyId == SelectedPolicyId
                                               ? RenewalTerm
                                               : Policy is not null
                                               ? CurrentTerm
                                               : null;

    [Reactive]
    public int? SelectedPolicyId
    {
        get => _selectedPolicyId;
        set
        {
            if (Equals(_selectedPolicyId, value))
                return;
            this.RaiseAndSetIfChanged(ref _selectedPolicyId, value);
            // The dependent properties are computed and have no notifications of their own, so
            // each must be announced here or bound views keep showing the old term.
            this.RaisePropertyChanged(nameof(SelectedPolicyTerm));
            this.RaisePropertyChanged(nameof(Vehicles));
            this.RaisePropertyChanged(nameof(PolicyNumber));
            this.RaisePropertyChanged(nameof(Product));
            this.RaisePropertyChanged(nameof(Drivers));
            this.RaisePropertyChanged(nameof(SelectedPolicyId));
        }
    }

    public IDCardsListViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc)
        : base(l, essentials, p, n, m, c, idc)
    {
        // Stays Loading until Init has selected a term and set it to None.
        PageState = LayoutState.Loading;
        _idCardSvc = idc;

        IDCardDetailsCommand = ReactiveCommand.CreateFromTask<VehicleModel>(ExecuteIDCardDetailsCommand);
    }

    public override async Task Init(NavModel initData)
    {
        await base.Init(initData);

        if (initData != null && initData.Data is IPolicy)
        {
            var policy = initData.Data as IPolicy;
            PolicySelected(policy);
        }
        else
        {
            // Any navigation data that is not an IPolicy, including null, falls back to the
            // current term.
            PolicySelected(CurrentTerm);
        }
        PageState = LayoutState.None;
    }

    private void PolicySelected(IPolicy arg)
    {
        SelectedPolicyId = arg.PolicyId;
        Policy = arg;
    }

    private async Task ExecuteIDCardDetailsCommand(VehicleModel vehicle)
    {
        // The RV check runs first and returns after the popup, so such vehicles never reach the ID
        // card page.
        if (ShouldShowRvMessage(vehicle))
        {
            await ShowRvMessagePopup();
            return;
        }

        // When the service refuses the vehicle, nothing happens and no message is shown.
        if (_idCardSvc.VehicleCanShowID(SelectedPolicyTerm, vehicle))
        {
            await _navigationService.PushViewModel<IDCardViewModel>(new NavModel
            {
                Policy = SelectedPolicyTerm,
                Data = vehicle
            });
        }
    }

    private async Task ShowRvMessagePopup()
    {
        await _popupHelper.ShowPopup(new PopUpConfigModel
        {
            Title = AppResources.NoIDCardPopupTitleInIDCardList,
            Description = AppResources.NoIDCardPopupDescriptionForRVTrailersInIDCardList,
            DescriptionTextType = Microsoft.Maui.TextType.Text,
            ButtonMode = Constants.PopUpButtonMode.OneButton,
            AllowBackgroundTapToClose = true,
            AcceptButtonTitle = AppResources.OkButtonText,
            AcceptAction = HidePopup,
        });
    }

    private bool ShouldShowRvMessage(VehicleModel vehicle)
    {
        return (App.IsBrandBelmeTo || App.IsBrandJALTARIX || App.IsBrandJALTARIX360) && IsRV(vehicle);
    }
}
