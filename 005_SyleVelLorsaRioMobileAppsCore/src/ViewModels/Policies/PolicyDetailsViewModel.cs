/*
 * Backs the policy details page. A policy arrives through Init's navigation data, query attributes
 * or the "UpdatePolicyTerm" message, and PolicySelected stores it with its id, so
 * SelectedPolicyTerm picks the previous, renewal or current term to show. Most display values
 * (vehicles, drivers, properties, premium length, header title, coverage flags) are computed from
 * that term on each read. Init runs PolicySelected, then LoadDetails only when the app-wide reset
 * flag is set, then ProcessPolicyData. LoadDetails merges discounts, loads contracts and documents
 * and may start a background schedule load; ProcessPolicyData reads feature flags, sets header and
 * premium, and decides umbrella and watercraft availability before building the package summary
 * list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Converters;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Controls.Models;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Coverages;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Discounts;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Documents;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Edit;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Properties;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Vehicles;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews.Models;
using SyleVel.LorsaRio.Shared.Client.Features.Documents;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Schedule;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using DiscountModel = SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared.DiscountModel;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies;

public class PolicyDetailsViewModel : PolicyBaseViewModel, IQueryAttributable
{
    /// <summary>
    /// Used by the constructor and the lifecycle handlers to subscribe and unsubscribe this
    /// instance for "UpdatePolicyTerm" and "PaymentProcessedSuccessfully".
    /// </summary>
    private readonly IMessagingCenterWrapper _messagingCenter;
    /// <summary>
    /// Resolved in the constructor through Service&lt;T&gt;() instead of being taken as a
    /// constructor argument.
    /// </summary>
    private readonly IPaymentScheduleService _paymentScheduleService;
    /// <summary>
    /// Decides ID card button visibility in ProcessPolicyData and handles the card tap in
    /// ExecuteIDCardCommand.
    /// </summary>
    private readonly IDCardService _idCardSvc;

    /// <summary>
    /// A public field rather than a property; it only pops the current view model.
    /// </summary>
    public ReactiveCommand<Unit, Unit> OnBackButtonCommand;

    [Reactive] public ObservableCollection<PolicyDocumentModel> Documents { get; set; }

    /// <summary>
    /// Policy agreements (application, disclosures, etc.) for multi-state Comercial360/Package policy
    /// </summary>
    [Reactive] public ObservableCollection<PolicyDocumentModel> PolicyContracts { get; set; }

    /// <summary>
    /// Rebuilt by the PreviousTerm/RenewalTerm trigger and holds only the non-null terms, so
    /// between one and three entries.
    /// </summary>
    [Reactive] public ObservableCollection<PolicyModel> SelectablePolicies { get; set; }

    public ReactiveCommand<Unit, Unit> PolicyCoveragesCommand { get; set; }

    public ReactiveCommand<PropertyInfoViewModel, Unit> PropertyCoveragesCommand { get; set; }

    public ReactiveCommand<PolicyPackageDetailListModel, Unit> PropertyPackageDetailCommand { get; set; }

    public ReactiveCommand<Unit, Unit> AdditionalProductsCommand { get; set; }

    public ReactiveCommand<Unit, Unit> IDCardCommand { get; set; }

    public ReactiveCommand<PolicyDocumentModel, Unit> PolicyDocumentCommand { get; set; }

    public ReactiveCommand<PolicyDocumentModel, Unit> PolicyContractDocumentCommand { get; set; }

    public ReactiveCommand<PolicyModel, Unit> ItemSelectedCommand { get; set; }

    public ReactiveCommand<PolicyModel, Unit> RadioButtonSelectedCommand { get; set; }

    public ReactiveCommand<Unit, Unit> ViewDiscountsCommand { get; set; }

    private ReactiveCommand<PolicyModel, Unit> PolicyTriggerCommand { get; set; }

    public ReactiveCommand<Unit, Unit> EditPolicyCommand { get; set; }

    public ReactiveCommand<Unit, Unit> PolicyDocumentListPageCommand { get; set; }

    /// <summary>
    /// A plain MAUI Command, not a ReactiveCommand; it reruns LoadDetails, which logs its own
    /// exceptions instead of throwing.
    /// </summary>
    public Command PageRetryCommand { get; }

    public ReactiveCommand<Unit, Unit> OnUmbrellaCoverageCommand { get; set; }

    public ReactiveCommand<Unit, Unit> OnWatercraftCommand { get; set; }

    public ReactiveCommand<Unit, Unit> OnOpenPaymentListCommand { get; set; }
    #region private data variables

    /// <summary>
    /// These values are passed as the navigation argument to OtherCoveragesViewModel and are also
    /// matched case-insensitively inside coverage FriendlyName text, so changing one changes both
    /// uses.
    /// </summary>
    private const string UmbrellaValue = "umbrella";
    private const string WatercraftValue = "watercraft";
    private const string ExcessValue = "excess";
    /// <summary>
    /// Set in Init when the navigation data is a policy. LoadDetails then keeps an existing
    /// Documents collection instead of replacing it with fetched summary documents.
    /// </summary>
    private bool _policyLoadedFromParameters;
    private bool _isUmbrellaCoverageAvailable;
    private bool _isWatercraftCoverageAvailable;

    /// <summary>
    /// String form of the selected policy's id. Each selection path parses it into
    /// SelectedPolicyId, and a non-empty value wins over the previous and renewal term fallbacks.
    /// </summary>
    private string PolicyId { get; set; }

    /// <summary>
    /// Drives SelectedPolicyTerm: a value equal to PreviousTerm's or RenewalTerm's id shows that
    /// term, and any other value shows CurrentTerm.
    /// </summary>
    [Reactive] public int? SelectedPolicyId { get; set; }

    /// <summary>
    /// Count after LoadDetails has merged driver and vehicle discounts and removed duplicate codes;
    /// null when the policy has no discount list.
    /// </summary>
    [Reactive] public int? NumberOfDiscounts { get; set; }

    /// <summary>
    /// Backing property for the <see cref="FriendlyDateRange"/>.
    /// </summary>
    [Reactive] public string FriendlyDateRange { get; set; }

    /// <summary>
    /// Set in LoadDetails from product code "PKG", case-insensitive. It gates LoadList in
    /// ProcessPolicyData and the property checks in LoadOtherCoveragesAsync.
    /// </summary>
    [Reactive] public bool IsPackagePolicy { get; set; }

    [ObservableAsProperty] public bool IsAutomaticPayment { get; set; }
    /// <summary>
    /// Re-entry guard for LoadScheduledInstallment. It is true while a background schedule fetch
    /// runs.
    /// </summary>
    [ObservableAsProperty] public bool IsLoadingInstallments { get; set; }

    /// <summary>
    /// Only ever set to true here, after a fetch returns at least one installment.
    /// </summary>
    [ObservableAsProperty] public bool IsPaymentScheduleAvailable { get; set; }
    /// <summary>
    /// Commercial vehicle policies count only when the EnableCVPolicy flag has been read as on,
    /// because IsCVPolicy includes that flag.
    /// </summary>
    [ObservableAsProperty]
    public bool ShowVehicleCoverages => IsCVPolicy || IsAutoPolicy || IsMotorCyclePolicy;
    /// <summary>
    /// Product code "HO", compared case-insensitively; false while Policy is null.
    /// </summary>
    [ObservableAsProperty]
    public bool IsHomePolicy => Policy?.Product.Equals("HO", StringComparison.OrdinalIgnoreCase) == true;
    /// <summary>
    /// Filled by LoadScheduledInstallment and handed to the schedule popup. It stays null until a
    /// non-empty schedule arrives.
    /// </summary>
    public List<ScheduledInstallmentModel> Installments { get; set; }

    /// <summary>
    /// Backing property for the list of vehicle models tied to the selected policy.
    /// </summary>
    [ObservableAsProperty]
    public List<IndexedVehicleModel> IndexedVehicles
    {
        get
        {
            var lst = new List<IndexedVehicleModel>();
            if (SelectedPolicyTerm is not null)
                foreach (var model in SelectedPolicyTerm.Vehicles?.FilterWatercraftVehicles() ?? new List<VehicleModel>())
                {
                    // Indexes are 1-based and come from the position in a freshly filtered list.
                    // Three filtered vehicles get 1, 2 and 3, and each model also receives
                    // IsCVPolicy.
                    var index = SelectedPolicyTerm.Vehicles.FilterWatercraftVehicles().IndexOf(model) + 1;
                    lst.Add(new IndexedVehicleModel(IsCVPolicy) { Index = index, Model = model });
                }

            return lst;
        }
    }

    /// <summary>
    /// Null, not empty, when no term is selected or the term has no vehicle list.
    /// </summary>
    [ObservableAsProperty]
    public List<VehicleModel> Vehicles => SelectedPolicyTerm?.Vehicles?.FilterWatercraftVehicles();

    /// <summary>
    /// Backing property for the list of driver models tied to the selected policy.
    /// </summary>
    [ObservableAsProperty]
    public List<IndexedDriverModel> IndexedDrivers
    {
        get
        {
            var lst = new List<IndexedDriverModel>();
            if (SelectedPolicyTerm?.Drivers != null)
                foreach (var model in SelectedPolicyTerm.Drivers)
                {
                    // 1-based position; IndexOf returns the first equal driver, so equal driver
                    // models share an index. A null Drivers list yields an empty list.
                    var index = SelectedPolicyTerm.Drivers.IndexOf(model) + 1;
                    lst.Add(new IndexedDriverModel {Index = index, Model = model});
                }

            return lst;
        }
    }

    /// <summary>
    /// True only when the dropdown trigger finds more than one non-null term.
    /// </summary>
    [Reactive] public bool ShowPolicyDropDownMenu { get; set; }
    /// <summary>
    /// Set only by the notification-card trigger in CreateReactiveTriggers.
    /// </summary>
    [Reactive] public bool ShowCard { get; set; }
    /// <summary>
    /// Mirrors the Encompass brand flag; assigned in ProcessPolicyData.
    /// </summary>
    [Reactive] public bool ShowSection { get; set; }




    /// <summary>
    /// Resolves the visible term by matching SelectedPolicyId against the previous term first, then
    /// the renewal term, and otherwise falls back to CurrentTerm while a policy is set. If previous
    /// and renewal share an id, the previous term wins. A missing term matches nothing, so before
    /// SelectedPolicyId is set the current term shows.
    /// </summary>
    [ObservableAsProperty]
    public PolicyModel SelectedPolicyTerm =>
        PreviousTerm is not null && PreviousTerm.PolicyId == SelectedPolicyId
            ? PreviousTerm
            : RenewalTerm is not null && RenewalTerm.PolicyId == SelectedPolicyId
                ? RenewalTerm
                : Policy is not null
                    ? CurrentTerm
                    : null;

    /// <summary>
    /// Chooses the billing details by reference comparison of terms. If SelectedPolicyTerm and
    /// PreviousTerm are both null they compare equal, so PreviousBillingDetails is returned.
    /// </summary>
    [ObservableAsProperty] public BillingDetailsModel SelectedPolicyBillingDetails =>
        SelectedPolicyTerm == PreviousTerm ? PreviousBillingDetails :
        SelectedPolicyTerm == RenewalTerm ? RenewalBillingDetails : BillingDetails;

    /// <summary>
    /// Whole days between the dates are divided by 30 with integer division, and a missing date
    /// counts as now. A 181-day term gives 181 / 30 = 6, so "6-Month Premium".
    /// </summary>
    [ObservableAsProperty]
    public string PremiumLengthInMonths => SelectedPolicyTerm is null
        ? ""
        : $"{(SelectedPolicyTerm.ExpirationDate.GetValueOrDefault(DateTime.Now) - SelectedPolicyTerm.EffectiveDate.GetValueOrDefault(DateTime.Now)).Days / 30}-Month Premium";

    /// <summary>
    /// Each read builds the full Properties list only to count it.
    /// </summary>
    [ObservableAsProperty]
    public bool IsPropertiesAvailable => Properties?.Count > 0;

    [ObservableAsProperty]
    public List<PropertyInfoViewModel> Properties
    {
        get
        {
            // The list is rebuilt on every read with new PropertyInfoViewModel instances, so
            // callers that read Properties several times work on separate lists.
            var list = new List<PropertyInfoViewModel>();
            // Adding Properties
            if (SelectedPolicyTerm is HouseholdPolicyModel policy)
            {
                // Indexes here are 0-based, unlike the 1-based vehicle and driver indexes. A null
                // Properties list adds nothing.
                var properties = policy.Properties?.Select((property, index) =>
                    new PropertyInfoViewModel(Policy)
                    {
                        Property = property,
                        Index = index
                    }).ToList();
                if (properties is not null)
                    list.AddRange(properties);
            }

            return list;
        }
    }
    /// <summary>
    /// Same 30-day arithmetic as PremiumLengthInMonths: a 365-day term gives 365 / 30 = 12, so "12
    /// months"; with no term it is empty.
    /// </summary>
    [ObservableAsProperty]
    public string Term => SelectedPolicyTerm is not null
        ? $"{(SelectedPolicyTerm.ExpirationDate.GetValueOrDefault(DateTime.Now) - SelectedPolicyTerm.EffectiveDate.GetValueOrDefault(DateTime.Now)).Days / 30} months"
        : string.Empty;

    /// <summary>
    /// Refreshed from SelectedPolicyBillingDetails on each selection, and in ProcessPolicyData only
    /// while the policy status is not cancelled; 0 when no billing details exist.
    /// </summary>
    [Reactive] public decimal TotalPremiumAmount { get; set; }
    [ObservableAsProperty]
    public string VehicleAmountString
    {
        get
        {
            // The number counts non-removed vehicles after FilterWatercraftVehicles. The singular
            // or plural word counts non-removed vehicles in the unfiltered list, and reads
            // "Vehicle" only when that count is exactly 1.
            var vehicleString = $"{SelectedPolicyTerm?.Vehicles?.FilterWatercraftVehicles()?.
                Where(v => v.IsRemoved != true).Count() ?? 0} " +
                                $"{(SelectedPolicyTerm?.Vehicles?.Where(v => v.IsRemoved != true).Count() == 1 ? "Vehicle" : "Vehicles")}";

            return vehicleString;
        }
    }

    [Reactive] public string PolicyNumber { get; set; }

    /// <summary>
    /// False when no term is selected, the term has no vehicles, or every filtered vehicle is
    /// removed.
    /// </summary>
    [ObservableAsProperty]
    public bool HasVehicles => SelectedPolicyTerm?.Vehicles?.FilterWatercraftVehicles()?.Count(v => v.IsRemoved != true) > 0;

    [ObservableAsProperty]
    public bool IsPackageOrAutoPolicy
    {
        get
        {
            // Any exception in the product checks is logged and treated as false so the binding
            // still gets a value.
            try
            {
                return IsPackagePolicy || IsAutoPolicy;
            }
            catch (Exception ex)
            {
                LoggingService.LogException(ex);
                return false;
            }
        }
    }

    [ObservableAsProperty]
    public bool IsIdCardAvailable
    {
        get
        {
            try
            {
                // Combines the product check with the visibility set from the ID card service in
                // ProcessPolicyData; it is false until that has run.
                return IsPackageOrAutoPolicy && IDCardButtonIsVisible;
            }
            catch (Exception ex)
            {
                LoggingService.LogException(ex);
                return false;
            }
        }
    }

    [Reactive] public string CoverageDetailsTitle { get; set; }

    /// <summary>
    /// Brand switch read by LoadOtherCoveragesAsync, ProcessPolicyData and the contract fetch in
    /// LoadDetails.
    /// </summary>
    private bool isEncompass => SyleVel.LorsaRio.Maui.App.IsBrandEncompass;

    [ObservableAsProperty]
    public bool DisplayExtraCoverages
    {
        get
        {
            try
            {
                // True for any vehicle-type policy; home policies need umbrella or watercraft
                // coverage. Exceptions are logged and give false.
                return ShowVehicleCoverages || (IsHomePolicy && (IsUmbrellaCoverageAvailable || IsWatercraftCoverageAvailable));
            }
            catch (Exception ex)
            {
                LoggingService.LogException(ex);
                return false;
            }
        }
    }

    [ObservableAsProperty]
    public bool HasMultipleVehicleType
    {
        get
        {
            // Only the JALTARIX and BelmeTo brands can report multiple vehicle types, and
            // commercial vehicle policies never do.
            if (!SyleVel.LorsaRio.Maui.App.IsBrandJALTARIX && !SyleVel.LorsaRio.Maui.App.IsBrandBelmeTo)
            {
                return false;
            }

            if ((SyleVel.LorsaRio.Maui.App.IsBrandJALTARIX || SyleVel.LorsaRio.Maui.App.IsBrandBelmeTo) && IsCVPolicy)
            {
                return false;
            }

            try
            {
                if (SelectedPolicyTerm is null || SelectedPolicyTerm.Vehicles is null)
                    return false;

                // Counts distinct Type values among the selected term's non-removed vehicles;
                // removed vehicles do not count as a second type.
                int uniqueTypesCount = SelectedPolicyTerm.Vehicles
                .Where(v => !v.IsRemoved)
                .Select(v => v.Type)
                .Distinct()
                .Count();

                if (uniqueTypesCount > 1)
                {
                    // With more than one type, the recreational vehicle check walks CurrentTerm's
                    // active vehicles and counts each distinct type found in
                    // RecreationalVehicleProducts once.
                    string[] rvTypes = SyleVel.LorsaRio.Shared.Client.Core.Constants.RecreationalVehicleProducts;
                    var activeVehicle = CurrentTerm.Vehicles?.
                    Where(v => !v.IsRemoved);
                    
                    if(activeVehicle is null)
                        return true;

                    int matchingCount = 0;
                    HashSet<string> distinctType = new HashSet<string>();

                    foreach (var vehicle in activeVehicle)
                    {
                        if (vehicle.IsRemoved)
                            continue;

                        if (rvTypes.Contains(vehicle.Type) && !distinctType.Contains(vehicle.Type))
                        {
                            matchingCount++;
                        }

                        distinctType.Add(vehicle.Type);
                    }

                    // If every distinct active type is a recreational product, the mix is not
                    // treated as multiple types. Example: types A and B both in the list give 2 ==
                    // 2, so false; only A in the list gives 1 != 2, so true.
                    return matchingCount == distinctType.Count ? false : uniqueTypesCount > 1;

                }

                return uniqueTypesCount > 1;
            }
            catch (Exception ex)
            {
                LoggingService.LogException(ex);
                return false;
            }
        }
    }

    /// <summary>
    /// Product code checks are case-insensitive and give false while Policy is null.
    /// </summary>
    [ObservableAsProperty]
    private bool IsAutoPolicy => Policy?.Product.Equals("PPA", StringComparison.OrdinalIgnoreCase) ?? false;

    [ObservableAsProperty]
    private bool IsMotorCyclePolicy => Policy?.Product.Equals("MC", StringComparison.OrdinalIgnoreCase) ?? false;
    /// <summary>
    /// Needs both product "CV" and the EnableCVPolicy flag, which is false until ProcessPolicyData
    /// reads it.
    /// </summary>
    public bool IsCVPolicy => Policy?.Product.Equals("CV", StringComparison.OrdinalIgnoreCase) == true && EnableCVPolicy;
    /// <summary>
    /// Loaded from the "EnableCVPolicy" feature flag in ProcessPolicyData.
    /// </summary>
    private bool EnableCVPolicy;

    /// <summary>
    /// Loaded from the "EnablePaymentSchedule" feature flag in LoadDetails; until then radio button
    /// selection does not load installments.
    /// </summary>
    private bool EnablePaymentSchedule;

    /// <summary>
    /// False when Documents is null or empty.
    /// </summary>
    [ObservableAsProperty] public bool HasDocuments => Documents?.Count > 0;

    /// <summary>
    /// Determines whether or not umbrella coverage information should be displayed on the page.
    /// </summary>
    [ObservableAsProperty]
    public bool IsUmbrellaCoverageAvailable
    {
        get => _isUmbrellaCoverageAvailable;
        set
        {
            // Equal values return early, so no notification is raised. DisplayExtraCoverages has
            // no setter of its own and is refreshed by these raises.
            if (_isUmbrellaCoverageAvailable == value) return;

            _isUmbrellaCoverageAvailable = value;
            this.RaisePropertyChanged(nameof(DisplayExtraCoverages));
            this.RaisePropertyChanged(nameof(IsUmbrellaCoverageAvailable));
        }
    }

    /// <summary>
    /// Determines whether or not watercraft coverage information should be displayed on the page.
    /// </summary>
    [ObservableAsProperty]
    public bool IsWatercraftCoverageAvailable
    {
        get => _isWatercraftCoverageAvailable;
        set
        {
            if (value == _isWatercraftCoverageAvailable) return;

            _isWatercraftCoverageAvailable = value;
            this.RaisePropertyChanged(nameof(DisplayExtraCoverages));
            this.RaisePropertyChanged(nameof(IsWatercraftCoverageAvailable));
        }
    }

    /// <summary>
    /// A null Documents collection leaves the count blank, giving " documents available"; three
    /// documents give "3 documents available".
    /// </summary>
    [ObservableAsProperty] public string DocumentsCountText => $"{Documents?.Count} documents available";

    /// <summary>
    /// Uses only the first document's EffectiveDate, formatted as abbreviated month, two-digit day
    /// and four-digit year; empty when there are no documents or that date is null.
    /// </summary>
    [ObservableAsProperty]
    public string DocumentsActiveOf =>
        Documents?.FirstOrDefault()?.EffectiveDate is { } effectiveDate
            ? $"Active as of {effectiveDate:MMM dd, yyyy}"
            : string.Empty;

    /// <summary>
    /// Assigned as a whole by LoadList; each entry's Title is the key
    /// PolicyPackageDetailSelectedAsync switches on.
    /// </summary>
    [ObservableAsProperty]  public List<PolicyPackageDetailListModel> PolicyPackageDetailList { get; set; }
    /// <summary>
    /// Token passed to the task that shows the payment schedule popup.
    /// </summary>
    private CancellationTokenSource popUpCancelationToken = new CancellationTokenSource();

    #endregion

    public PolicyDetailsViewModel(ILoggingService l, IEssentialsWrapper essentials,
        IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc) : base(l,
        essentials, p, n, m, c, idc)
    {
        // The page starts in the loading state; Init, ViewIsAppearing and error handling move it
        // on.
        LoadingText = "Loading...";
        PageState = LayoutState.Loading;

        Title = "Policy Details";

        _idCardSvc = idc;
        // Instantiate Messaging
        _messagingCenter = m;
        _paymentScheduleService = Service<IPaymentScheduleService>();
        IDCardCommand = ReactiveCommand.CreateFromTask(ExecuteIDCardCommand);
        EditPolicyCommand = ReactiveCommand.CreateFromTask(ExecuteEditPolicyCommandAsync);

        // SelectedPolicyTerm is read when the command runs, not when it is created, so it follows
        // later term changes.
        PolicyCoveragesCommand = ReactiveCommand.CreateFromTask(async () =>
         {
             // Navigate To Coverages View
             await _navigationService.PushViewModel<Coverages.PolicyCoverageViewModel>(SelectedPolicyTerm.PolicyId, true);
         });

        PropertyCoveragesCommand =
            ReactiveCommand.CreateFromTask<PropertyInfoViewModel>(async (property) => await _navigationService
                .PushViewModel<Coverages.PropertyCoverageViewModel>(property, true));

        // Receives the tapped summary entry and routes it by Title.
        PropertyPackageDetailCommand = ReactiveCommand.CreateFromTask<PolicyPackageDetailListModel>(PolicyPackageDetailSelectedAsync);

        AdditionalProductsCommand = ReactiveCommand.CreateFromTask(async () => await _navigationService
            .PushViewModel<AdditionalProducts.AdditionalProductsDetailViewModel>(SelectedPolicyTerm, true));
        // Regular documents and contract documents share one navigation path; only the contract
        // flag differs.
        PolicyDocumentCommand = ReactiveCommand.CreateFromTask<PolicyDocumentModel>(async documentModel =>
        {
            await ExecutePolicyDocumentCommand(documentModel);
        });
        PolicyContractDocumentCommand = ReactiveCommand.CreateFromTask<PolicyDocumentModel>(async documentModel =>
        {
            await ExecutePolicyDocumentCommand(documentModel, true);
        });
        ItemSelectedCommand = ReactiveCommand.Create<PolicyModel>(PolicySelected);
        RadioButtonSelectedCommand = ReactiveCommand.Create<PolicyModel>(PolicySelectedFromRadioButton);
        ViewDiscountsCommand = ReactiveCommand.CreateFromTask(NavigateToPolicyDiscountView);
        PolicyDocumentListPageCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            await _navigationService.PushViewModel<Documents.PolicyDocumentListViewModel>(new NavModel
            {
                Data = Documents?.ToList(),
                Policy = SelectedPolicyTerm
            }, true);
        });

        // The async void lambda cannot be awaited by the Command, but LoadDetails catches and logs
        // its own failures.
        PageRetryCommand = new Command(async void () => await LoadDetails());
        OnUmbrellaCoverageCommand = ReactiveCommand.CreateFromTask(async () => await _navigationService
            .PushViewModel<Coverages.OtherCoveragesViewModel>(UmbrellaValue, true));
        OnWatercraftCommand = ReactiveCommand.CreateFromTask(async () => await _navigationService
            .PushViewModel<Coverages.OtherCoveragesViewModel>(WatercraftValue, true));

        OnOpenPaymentListCommand = ReactiveCommand.CreateFromTask(ExecuteOnOpenPaymentListCommandAsync);

        OnBackButtonCommand = ReactiveCommand.CreateFromTask(ExecuteBackButtonCommandAsync);
        // The message body is a string parsed with Convert.ToBoolean. "True" selects CurrentTerm;
        // "False" or null selects RenewalTerm; any other text throws a FormatException.
        _messagingCenter.Subscribe<string>(this, "UpdatePolicyTerm", isCurrent =>
        {
            if (Convert.ToBoolean(isCurrent))
                PolicySelected(CurrentTerm);
            else
                PolicySelected(RenewalTerm);
        });

        // Called last, after every command and service field is assigned, because the
        // Policy/BillingDetails trigger can run LoadDetails as soon as it subscribes.
        CreateReactiveTriggers();
    }

    /// <summary>
    /// Accepts a policy under "policyTerm" or inside a NavModel under "NavData". When both keys are
    /// present, PolicySelected runs twice and the NavData policy is applied last.
    /// </summary>
    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query.ContainsKey("policyTerm"))
        {
            var policy = query["policyTerm"] as IPolicy;
            PolicySelected(policy);
        }

        if (query.ContainsKey("NavData"))
        {
            var navModel = query["NavData"] as NavModel;
            if (navModel.Data is IPolicy)
            {
                var policy = navModel.Data as IPolicy;
                PolicySelected(policy);
            }
        }
    }

    [Reactive] public bool IDCardButtonIsVisible { get; set; }

    [Reactive] public string HeaderTitle { get; set; }

    /// <summary>
    /// Order matters: the policy from the navigation data is selected first, LoadDetails runs only
    /// when the app-wide reset flag asks for it, and ProcessPolicyData runs last because it reads
    /// the selected term and the loaded flags.
    /// </summary>
    public override async Task Init(NavModel initData)
    {
        try
        {
            PageState = LayoutState.Loading;
            await base.Init(initData);

            Documents ??= new ObservableCollection<PolicyDocumentModel>();

            // Marks parameter-supplied policies so LoadDetails keeps the Documents collection
            // created just above.
            if (initData is {Data: IPolicy})
            {
                _policyLoadedFromParameters = true;
                var policy = initData.Data as IPolicy;
                PolicySelected(policy);
            }

            if (SyleVel.LorsaRio.Maui.App.ShouldResetPolicyDetails)
            {
                await LoadDetails();
            }

            // Any failure here, including a null policy status in ProcessPolicyData, ends in the
            // catch block with the error page state.
            await ProcessPolicyData();
        }
        catch (Exception ex)
        {
            // The exception is logged once with the serialized navigation data when there is some,
            // then again without it.
            if (initData is not null)
            {
                var param = new Dictionary<string, string>()
                {
                    {"data", Newtonsoft.Json.JsonConvert.SerializeObject(initData)}
                };
                LoggingService.LogException(ex, param);
            }

            PageState = LayoutState.Error;
            LoggingService.LogException(ex);
        }
    }
    

    #region Lifecycle

    /// <summary>
    /// Subscribes on every appearance; ViewIsDisappearing removes the same subscription, which
    /// keeps one active subscription per visible page. After a successful payment, policy data and
    /// details are refreshed together.
    /// </summary>
    public override void ViewIsAppearing(object sender, EventArgs e)
    {
        PageState = LayoutState.Loading;
        base.ViewIsAppearing(sender, e);
        // Subscriptions
        _messagingCenter.Subscribe<SubmitPaymentViewModel, bool>(this, "PaymentProcessedSuccessfully",
            async (arg1, arg2) =>
            {
                try
                {
                    // Task.WhenAll runs both refreshes concurrently, and a failure in either is
                    // logged here.
                    await Task.WhenAll(ProcessPolicyData(), LoadDetails());
                }
                catch (Exception ex)
                {
                    LoggingService.LogException(ex);
                }
            });
        PageState = LayoutState.None;
    }

    /// <summary>
    /// Unsubscribes from the payment message subscribed in ViewIsAppearing, and from
    /// "ESignResultUpdated".
    /// </summary>
    public override void ViewIsDisappearing(object sender, EventArgs e)
    {
        base.ViewIsDisappearing(sender, e);

        // Unsubscriptions
        _messagingCenter.UnSubscribe<EssentialsWrapper, bool>(this, "ESignResultUpdated");
        _messagingCenter.UnSubscribe<SubmitPaymentViewModel, bool>(this, "PaymentProcessedSuccessfully");
    }

    #endregion
    /// <summary>
    /// Shared selection path for Init, query attributes, the dropdown and the messaging handler. It
    /// stores the policy and its id, refreshes the premium, then reloads details without awaiting
    /// them.
    /// </summary>
    private void PolicySelected(IPolicy arg)
    {
        if (arg is null)
            return;

        if (arg is null)
            return;

        // If the view model has not been initialized yet, Init is started with this policy and is
        // not awaited.
        if (!Initialized)
            Init(new NavModel {Data = arg});

        PolicyId = arg.PolicyId.ToString();
        Policy = arg;

        // PolicyId comes straight from arg, so the parse branch is taken unless the id renders as
        // empty. A policy id of 42 becomes "42" and then 42.
        SelectedPolicyId = !string.IsNullOrEmpty(PolicyId) ? Convert.ToInt32(PolicyId) : Policy is null ? PreviousTerm?.PolicyId ?? RenewalTerm?.PolicyId : Policy?.PolicyId;
        TotalPremiumAmount = SelectedPolicyBillingDetails?.TotalPremiumAmount ?? 0;
        // Not awaited, so the method returns before contracts, documents and the schedule are
        // loaded.
        LoadDetails();
    }

    /// <summary>
    /// Lighter than PolicySelected: it has no null check, does not call LoadDetails, and only
    /// refreshes the date range, premium and, when enabled, the installment schedule for the chosen
    /// term.
    /// </summary>
    private void PolicySelectedFromRadioButton(IPolicy arg)
    {
        PolicyId = arg.PolicyId.ToString();
        Policy = arg;
        SelectedPolicyId = !string.IsNullOrEmpty(PolicyId) ? Convert.ToInt32(PolicyId) : Policy is null ? PreviousTerm?.PolicyId ?? RenewalTerm?.PolicyId : Policy?.PolicyId;
        FriendlyDateRange = Policy.FriendlyDateRange;
        TotalPremiumAmount = SelectedPolicyBillingDetails?.TotalPremiumAmount ?? 0;
        if(EnablePaymentSchedule)
            LoadScheduledInstallment();
    }

    /// <summary>
    /// Processes the policy data and applies various settings and configurations to the policy details view model.
    /// </summary>
    /// <returns>A task representing the asynchronous operation.</returns>
    private async Task ProcessPolicyData()
    {
        // The ID card checks use SelectedPolicyTerm, so the policy must already be selected.
        DetectIsSingleIDCardPDF(SelectedPolicyTerm);
        IDCardButtonIsVisible = _idCardSvc.CanShowIDCardButton(SelectedPolicyTerm);
        // IsCVPolicy depends on this flag, so its change is raised only after the flag is read.
        // HasMultipleVehicleType is re-raised only when the flag is on.
        EnableCVPolicy = await _featureManager.IsEnabledAsync("EnableCVPolicy");
        OnPropertyChanged(nameof(IsCVPolicy));
        if (EnableCVPolicy)
        {
            OnPropertyChanged(nameof(HasMultipleVehicleType));
        }

        // Runs after the CV flag is known because GetHeaderTitle reads IsCVPolicy and
        // HasMultipleVehicleType.
        HeaderTitle = GetHeaderTitle();
        PolicyNumber = "#" + SelectedPolicyTerm?.PolicyNumber;

        // Policy.Status must be non-null here. Statuses containing "Cancelled" or "Canceled" in
        // any case keep the premium already shown.
        if (!new[] { "Cancelled", "Canceled" }.Any(x => Policy.Status.Contains(x, StringComparison.InvariantCultureIgnoreCase)))
        {
            TotalPremiumAmount = SelectedPolicyBillingDetails?.TotalPremiumAmount ?? 0;
        }

        ShowSection = isEncompass;
        await LoadOtherCoveragesAsync();
        // LoadList runs after LoadOtherCoveragesAsync because its umbrella and watercraft entries
        // read the flags that method sets.
        if (IsPackagePolicy)
        {
            LoadList();
        }
    }

    /// <summary>
    /// Opens the edit page without passing the policy.
    /// </summary>
    private async Task ExecuteEditPolicyCommandAsync()
    {
        LoggingService.LogEvent(LogEventNames.Policies_Edit_Policy_Click);
        await _navigationService.PushViewModel<EditPolicyViewModel>(true);
    }

    /// <summary>
    /// Sets the section title and the umbrella and watercraft flags. Encompass checks vehicles on
    /// CurrentTerm and then properties for home or package policies; other brands check only
    /// multi-state Commercial360 package properties for umbrella.
    /// </summary>
    private async Task LoadOtherCoveragesAsync()
    {
        CoverageDetailsTitle = "Coverage Details";
        var watercraftFlow = await _featureManager.IsEnabledAsync("EnableWatercraft");
        // Only Home Show "Other Coverages"
        var currentVehicles =
            CurrentTerm?.Vehicles?.Where(v => v.IsRemoved != true)?.ToList() ?? Array.Empty<VehicleModel>().ToList();
        if (isEncompass)
        {
            if (currentVehicles.Any())
            {
                // Show Coverages Section if umbrellaliab is avaialble
                var umbrellaCoverages = new List<VehicleModel>();
                // New York vehicles need a coverage with friendly name "excess liability" and name
                // "umbliab", both compared in lower case. Other states need "umbrella" anywhere in
                // the friendly name.
                if (Policy.State == "NY")
                {
                    umbrellaCoverages = currentVehicles.Where(v => v.Coverages.Any(c => c.FriendlyName?.ToLower() == "excess liability" && c.Name.ToLower() == "umbliab")).ToList();
                }
                else
                {
                    umbrellaCoverages = currentVehicles.Where(v =>
                        v.Coverages.Any(c => c.FriendlyName?.IndexOf(UmbrellaValue, StringComparison.OrdinalIgnoreCase) >= 0)).ToList();
                }

                IsUmbrellaCoverageAvailable = umbrellaCoverages?.Any() ?? false;

                // Watercraft needs both a watercraft-type vehicle and the EnableWatercraft feature
                // flag.
                if (CurrentTerm != null)
                    IsWatercraftCoverageAvailable = CurrentTerm.Vehicles.HasWatercraftType() && watercraftFlow;
            }
            // This check also runs when there are no vehicles, so a home policy with properties
            // can still turn umbrella on.
            if (IsHomePolicy || IsPackagePolicy)
                if (Properties?.Count > 0)
                {
                    CoverageDetailsTitle = "Other Coverages";
                    // Property checks keep any umbrella found on vehicles, but watercraft is
                    // overwritten by the property result alone. A property coverage with a null
                    // FriendlyName does not match.
                    IsUmbrellaCoverageAvailable =
                        IsUmbrellaCoverageAvailable || Properties.Any(c =>
                            c.Property.Coverages.Any(coverageModel =>
                                coverageModel.FriendlyName?.ToLower().IndexOf(UmbrellaValue,
                                    StringComparison.OrdinalIgnoreCase) >= 0));
                    IsWatercraftCoverageAvailable = watercraftFlow && Properties.Any(c =>
                        c.Property.Coverages.Any(coverageModel =>
                            coverageModel.FriendlyName?.ToLower().IndexOf(WatercraftValue,
                                StringComparison.OrdinalIgnoreCase) >=
                            0));
                }
        }
        else
        {
            // Outside Encompass, only the umbrella flag is set, and only for multi-state
            // Commercial360 packages; the watercraft flag is left as it was.
            if (IsMultiStateC360Pkg(Policy))
            {
                CoverageDetailsTitle = "Coverages";
                //Enable the umbrella if you have umbrella, don't show the underlying
                if (Properties != null)
                    IsUmbrellaCoverageAvailable = Properties.Any(c =>
                        c.Property.Coverages.Any(coverageModel =>
                            coverageModel.FriendlyName?.ToLower().IndexOf(UmbrellaValue,
                                StringComparison.OrdinalIgnoreCase) >= 0)

                    );
            }
        }
    }

    /// <summary>
    /// Builds the package summary rows in a fixed order: properties, vehicles, drivers, umbrella,
    /// watercraft. The Title strings must match the cases in PolicyPackageDetailSelectedAsync for
    /// taps to navigate.
    /// </summary>
    private void LoadList()
    {
        var detailList = new List<PolicyPackageDetailListModel>();
        if (IsPropertiesAvailable)
        {
            // Singular or plural resource text by count: one property uses PolicyListProperty, two
            // use PolicyListProperties.
            string propString =
                $"{Properties?.Count} {(Properties?.Count > 1 ? AppResources.PolicyListProperties : AppResources.PolicyListProperty)}";
            detailList.Add(new PolicyPackageDetailListModel()
            {
                Icon = "\uF015",
                Number = propString,
                Title = "Properties"
            });
        }

        // The row needs non-removed vehicles on CurrentTerm. Its number is the
        // FilterWatercraftVehicles count, and the row is skipped when that count is 0.
        if (CurrentTerm?.Vehicles?.Count(v => v.IsRemoved != true) > 0)
        {
            int vehicleCount = CurrentTerm?.Vehicles?.FilterWatercraftVehicles()?.Count ?? 0;
            string vehString =
                $"{vehicleCount} {(vehicleCount > 1 ? AppResources.PolicyListVehicles : AppResources.PolicyListVehicle)}";

            if (vehicleCount > 0)
                detailList.Add(new PolicyPackageDetailListModel()
                {
                    Icon = "\uF1B9",
                    Number = vehString,
                    Title = "Vehicles"
                });
        }

        if (CurrentTerm?.Drivers?.Count > 0)
        {
            string driverString =
                $"{CurrentTerm?.Drivers?.Count} {(CurrentTerm?.Drivers?.Count > 1 ? AppResources.PolicyListDrivers : AppResources.PolicyListDriver)}";

            detailList.Add(new PolicyPackageDetailListModel()
            {
                Icon = "\uF622",
                Number = driverString,
                Title = "Drivers"
            });
        }

        // The umbrella row has no count text.
        if (IsUmbrellaCoverageAvailable)
        {
            detailList.Add(new PolicyPackageDetailListModel()
            {
                Icon = "\uF0E9",
                Number = string.Empty,
                Title = "Umbrella"
            });
        }

        if (IsWatercraftCoverageAvailable)
        {
            // The vessel count comes from FilterOtherVehicles: 1 gives "1 Vessel", 3 give "3
            // Vessels".
            var watercrafts = CurrentTerm?.Vehicles?.FilterOtherVehicles()?.Count;
            detailList.Add(new PolicyPackageDetailListModel()
            {
                Icon = "\uF773",
                Number = $"{watercrafts} {(watercrafts > 1 ? "Vessels": "Vessel")}",
                Title = "Watercraft"
            });
        }

        // Replaced as a whole so bindings see a new list.
        PolicyPackageDetailList = detailList;
    }

    /// <summary>
    /// Titles without a matching case, or with different wording, do nothing. Vehicles and Drivers
    /// both open the same list page with the selected term.
    /// </summary>
    private async Task PolicyPackageDetailSelectedAsync(PolicyPackageDetailListModel detail)
    {
        switch (detail.Title)
        {
            case "Properties":
                await _navigationService.PushViewModel<PropertyListViewModel>(this.Properties, true);
                break;
            case "Vehicles" or "Drivers":
                await _navigationService.PushViewModel<VehiclesDetailListViewModel>(SelectedPolicyTerm, true);
                break;
            case "Umbrella":
                await _navigationService.PushViewModel<Coverages.OtherCoveragesViewModel>(UmbrellaValue, true);
                break;
            case "Watercraft":
                await _navigationService.PushViewModel<Coverages.OtherCoveragesViewModel>(WatercraftValue, true);
                break;
        }
    }

    /// <summary>
    /// For JALTARIX and BelmeTo non-CV policies, a mixed vehicle set returns plain "Policy".
    /// Otherwise an active recreational vehicle, or PPA with an "RV" sub-product, gives
    /// "Recreational Vehicle Policy". Other brands map product codes directly, for example "HO" to
    /// "Homeowners Policy" instead of "Home Policy".
    /// </summary>
    private string GetHeaderTitle()
    {
        string policyFriendlyName;

        if ((SyleVel.LorsaRio.Maui.App.IsBrandJALTARIX || SyleVel.LorsaRio.Maui.App.IsBrandBelmeTo) && !IsCVPolicy)
        {
            string[] rvTypes = SyleVel.LorsaRio.Shared.Client.Core.Constants.RecreationalVehicleProducts;
            // Only non-removed vehicles on CurrentTerm are checked against
            // RecreationalVehicleProducts; no vehicle list means false.
            bool hasRVVehicle = CurrentTerm?.Vehicles
                ?.Where(a => !a.IsRemoved)
                .Any(a => rvTypes.Contains(a.Type)) ?? false;
            if (HasMultipleVehicleType)
                return "Policy";

            // Example: product "PPA" with sub-product "Auto-rv" matches the case-insensitive "RV"
            // check, so the name is "Recreational Vehicle".
            if (hasRVVehicle || (Policy?.Product == "PPA" &&
                                 CurrentTerm?.SubProduct.Contains("RV", StringComparison.OrdinalIgnoreCase) == true))
            {
                policyFriendlyName = "Recreational Vehicle";
            }
            else
            {
                switch (Policy?.Product)
                {
                    case "PPA":
                        policyFriendlyName = "Auto";
                        break;
                    case "MC":
                        policyFriendlyName = "Motorcycle";
                        break;
                    case "CV":
                        policyFriendlyName = "Commercial Vehicle";
                        break;
                    case "HO":
                        policyFriendlyName = "Home";
                        break;
                    case "PKG":
                    case "RV":
                        policyFriendlyName = "Recreational Vehicle";
                        break;
                    default:
                        policyFriendlyName = "Dwelling Fire";
                        break;
                }
            }
        }
        else
        {
            // Product matching here is case-sensitive, and any unlisted code, or a null policy,
            // falls to "Dwelling Fire".
            switch (Policy?.Product)
            {
                case "PPA":
                    policyFriendlyName = "Auto";
                    break;
                case "MC":
                    policyFriendlyName = "Motorcycle";
                    break;
                case "CV":
                    policyFriendlyName = "Commercial Vehicle";
                    break;
                case "HO":
                    policyFriendlyName = "Homeowners";
                    break;
                case "PKG":
                    policyFriendlyName = "Package";
                    break;
                default:
                    policyFriendlyName = "Dwelling Fire";
                    break;
            }
        }

        var headerTitle = $"{policyFriendlyName} Policy";
        return headerTitle;
    }

    /// <summary>
    /// Sets up four subscriptions: the notification card decides ShowCard, term changes rebuild the
    /// dropdown, the first non-null Policy or BillingDetails runs LoadDetails once (Take(1) ignores
    /// later changes), and non-null ReinstatementDetails shows a notification card.
    /// </summary>
    private void CreateReactiveTriggers()
    {
        this.WhenAny(x => x.NotificationCardIsVisible, x => x.NotificationCard,
                (c, a) => new Tuple<bool, NotificationCardModel>(c.Value, a.Value))
            .Subscribe(values =>
            {
                // Reinstatement cards stay hidden after reinstatement completes unless the card is
                // the success card, which leaves ShowCard unchanged. Other cards hide this page's
                // card whenever the notification card is visible.
                if (values.Item2?.CardType == NotificationType.ReinstatementCard)
                {
                    if (values.Item2?.Title != AppResources.SuccessfulReinstatement)
                        ShowCard = !_notificationService.ReinstatementComplete;
                }
                else if (values.Item1)
                    ShowCard = false;

            });

        // Runs whenever either term changes. The previous term is listed only while the policy is
        // known not to be expired, and when both terms are null the dropdown is hidden without
        // touching SelectablePolicies.
        this.WhenAnyValue(x => x.PreviousTerm, x => x.RenewalTerm, (x1, x2) => (x1, x2)).Subscribe(x =>
        {
            if (x.x1 is not null || x.x2 is not null)
            {
                var list = Policy?.Flags?.IsExpired == false ? new List<PolicyModel>()
                {
                    CurrentTerm,
                    PreviousTerm,
                    RenewalTerm
                } : new List<PolicyModel>()
                {
                    CurrentTerm,
                    RenewalTerm
                };

                // Null terms are dropped, so a current term with only a renewal gives two entries
                // and shows the dropdown.
                list.RemoveAll(element => element == null);

                ShowPolicyDropDownMenu = list.Any() && (list.Count > 1);

                SelectablePolicies = new ObservableCollection<PolicyModel>(list);
            }
            else
            {
                ShowPolicyDropDownMenu = false;
            }
        });

        ((IObservable<object>)this.WhenAnyValue(x => x.Policy))
            .Merge(this.WhenAnyValue(x => x.BillingDetails))
            .Where(value => value != null)
            .Take(1)
            .Subscribe(async _ => await LoadDetails());

        // Runs whenever ReinstatementDetails changes to a non-null value.
        this.WhenAny(x => x.ReinstatementDetails, f => f.Value).Subscribe(async values =>
        {
            if (values is not null)
            {
                await ShowNotificationCard();
            }
        });
    }

    /// <summary>
    /// Clears the app-wide reset flag first, then, when a policy is set, derives package status,
    /// ensures CurrentTerm, merges discounts, resolves the selected term and fetches contracts and
    /// documents. Exceptions are logged and swallowed, so the page state is not changed here.
    /// </summary>
    private async Task LoadDetails()
    {
        try
        {
            SyleVel.LorsaRio.Maui.App.ShouldResetPolicyDetails = false;
            if (Policy is not null)
            {
                IsPackagePolicy = Policy.Product.Equals("PKG", StringComparison.OrdinalIgnoreCase);
                // CurrentTerm is only filled when empty, so an existing term is not replaced by
                // the policy.
                CurrentTerm ??= Policy.AsPolicy();
                EnablePaymentSchedule = await FeatureManager.IsEnabledAsync("EnablePaymentSchedule");
                if (EnablePaymentSchedule)
                {
                    LoadScheduledInstallment();
                }

                // Driver and non-removed vehicle discounts are appended to Policy.Discounts, then
                // grouped by Code and ordered by Description. Repeated calls therefore do not grow
                // the list: a driver and a vehicle both carrying code X leave one X entry.
                if (CurrentTerm.Drivers?.Any() == true)
                {
                    var drivers = CurrentTerm.Drivers?.Where(disc => disc.Discounts != null).SelectMany(a =>
                        a.Discounts ?? Enumerable.Empty<DiscountModel>()).Distinct().ToList();

                    if (drivers is not null)
                        Policy.Discounts.AddRange(drivers);
                }

                if (CurrentTerm?.Vehicles?.Any(a => a.IsRemoved != true) == true)
                {
                    var vehDiscounts = CurrentTerm.Vehicles?.Where(a => a.IsRemoved != true).SelectMany(a =>
                        a.Discounts ?? Enumerable.Empty<DiscountModel>()).Distinct().ToList();

                    if (vehDiscounts is not null)
                        Policy.Discounts.AddRange(vehDiscounts);
                }

                //Remove duplicate
                if (Policy?.Discounts is not null)
                    Policy.Discounts = Policy.Discounts.GroupBy(x => x.Code).Select(x => x.FirstOrDefault())
                        .OrderBy(x => x?.Description).ToList();
                NumberOfDiscounts = Policy?.Discounts?.Count;
                // Update Drop down value
                SelectedPolicyId =
                    !string.IsNullOrEmpty(PolicyId) ? Convert.ToInt32(PolicyId) : Policy is null? PreviousTerm?.PolicyId ?? RenewalTerm?.PolicyId : Policy?.PolicyId;
                // With SelectedPolicyId recomputed just above, this is the term the document and
                // contract lookups use.
                if (SelectedPolicyTerm is not null)
                {
                    FriendlyDateRange = SelectedPolicyTerm.GetFriendlyDateRange;

                    // Make a call to get multi-state/package contracts   
                    if (!isEncompass && Policy is not HouseholdPolicyModel)
                    {
                        // Contracts are fetched only outside Encompass and for non-household
                        // policies. An unsuccessful response leaves PolicyContracts as it was.
                        var contracts = await _documentsService.GetPolicyContractsAsync(SelectedPolicyTerm);
                        if (contracts is {Successful: true})
                        {
                            PolicyContracts = new ObservableCollection<PolicyDocumentModel>(contracts.Items);
                        }
                    }
                    // When the session flag "DisplayRenewalPolicy" is true and a renewal term
                    // exists, documents are taken from the renewal term instead of the current
                    // one.
                    var renewalEnabled = await _stateManagerContainer.Session.GetAsync<bool>("DisplayRenewalPolicy");
                    // Get the PolicyDocuments for the Policy - Begin
                    var policy = renewalEnabled && RenewalTerm is not null
                        ? RenewalTerm
                        : CurrentTerm;
                    var response =
                        await _networkCache.GetPolicySummaryDocumentsAsync(policy);

                    // Get the PolicyDocuments for the Policy - End
                    if (response is {Successful: true})
                    {
                        // Documents are replaced unless the policy came from Init parameters and a
                        // collection already exists.
                        if (!_policyLoadedFromParameters || Documents is null)
                        {
                            Documents =
                                new ObservableCollection<PolicyDocumentModel>(response.Items);
                        }
                    }
                }

                // Raised so bindings re-read IsCVPolicy after the product and term may have
                // changed.
                OnPropertyChanged(nameof(IsCVPolicy));
            }

        }
        catch (Exception ex)
        {
            LoggingService.LogException(ex);
        }
    }

    /// <summary>
    /// Fetches the schedule on a background thread without waiting. The guard returns early while a
    /// fetch is in progress, and an empty or failed result leaves earlier Installments and
    /// availability in place.
    /// </summary>
    private void LoadScheduledInstallment()
    {
        if (IsLoadingInstallments)
        {
            return;
        }

        // The loading flag is set inside the task, and the finally block always clears it, even
        // after a logged failure.
        Task.Run(async () =>
        {
            IsLoadingInstallments = true;
            try
            {
                var installment = await GetPaymentScheduleAsync();
                if (installment?.Count > 0)
                {
                    Installments = installment;
                    IsPaymentScheduleAvailable = true;
                }
            }
            catch (Exception ex)
            {
                LoggingService.LogException(ex);
            }
            finally
            {
                IsLoadingInstallments = false;
            }
        });
    }

    private async Task ExecuteBackButtonCommandAsync()
    {
        await _navigationService.PopViewModel();
    }

    /// <summary>
    /// Stops silently when IsIdCardAllowed reports the card is not allowed for the selected term;
    /// otherwise it logs the tap and lets the ID card service handle it.
    /// </summary>
    private async Task ExecuteIDCardCommand()
    {
        var idcardAllowed = IsIdCardAllowed(SelectedPolicyTerm);
        if (!await idcardAllowed)
        {
            return;
        }

        LoggingService.LogEvent(LogEventNames.Policies_ID_Card_Click);
        await _idCardSvc.HandleIDCardClick(SelectedPolicyTerm);
    }

    private async Task NavigateToPolicyDiscountView()
    {
        await _navigationService.PushViewModel<PolicyDiscountViewModel>(this.SelectedPolicyTerm, true);
    }

    private async Task NavigateToAdditionalProductsView()
    {
        await _navigationService.PushViewModel<AdditionalProducts.AdditionalProductsDetailViewModel>(
            this.SelectedPolicyTerm, true);
    }

    private async Task NavigateToPolicyDocumentView(PolicyDocumentModel documentModel)
    {
        LoggingService.LogEvent(LogEventNames.Policies_PDF_View);
        await _navigationService.PushViewModel<Documents.PolicyDocumentViewModel>(
            documentModel, true);
    }

    /// <summary>
    /// Shows the installment popup with the current Installments, which can be null before a
    /// schedule loads. A cancelled token before the task starts ends in the
    /// OperationCanceledException branch.
    /// </summary>
    private async Task ExecuteOnOpenPaymentListCommandAsync()
    {
        try
        {
            await Task.Run(() =>
            {
                _popupHelper.ShowSchedulePopup(new PopUpConfigModel()
                {
                    ScheduledInstallmentItems = this.Installments,
                    CloseButtonAction = HidePopup,
                    AllowBackgroundTapToClose = true
                });
            }, popUpCancelationToken.Token);
        }
        catch (OperationCanceledException)
        {
            Console.WriteLine("\nTasks cancelled: Page Dismissed");
        }
    }

    /// <summary>
    /// The NavModel carries the document, a flag marking contract documents, and the selected term
    /// for the document page.
    /// </summary>
    private async Task ExecutePolicyDocumentCommand(PolicyDocumentModel document, bool isPolicyContract = false)
    {
        LoggingService.LogEvent(LogEventNames.Policies_PDF_View);
        await _navigationService.PushViewModel<PolicyDocumentViewModel>(new NavModel
        {
            Data = document,
            Flag1 = isPolicyContract,
            Policy = SelectedPolicyTerm
        }, true);
    }

    private void ShowError()
    {
        _popupHelper.ShowPopup(new PopUpConfigModel
        {
            Title = AppResources.UnexpectedErrorOccured,
            DescriptionTextType = TextType.Text,
            ButtonMode = Constants.PopUpButtonMode.OneButton,
            AcceptAction = HidePopup,
            AcceptButtonTitle = "OK",
            AllowBackgroundTapToClose = true
        });
    }
}
