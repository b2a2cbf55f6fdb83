/*
 * Builds the vehicle details screen: it loads the default policy, turns each vehicle and its
 * coverages into list rows, adds driver rows, and decides whether the ID card button shows. Init
 * must run before the command is used. Init calls the base setup, stores CurrentTerm for the ID
 * card command, then runs LoadDataAsync. LoadDataAsync rewrites coverage labels and values by
 * brand, appends missing default coverages, and then assigns Vehicles, Drivers and IdCardVisible,
 * which raise change notifications through the Reactive attributes.
 */
using System.Collections.ObjectModel;
using System.Reactive;
using System.Reactive.Disposables;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Coverages;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Coverages;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Vehicles;

public class VehiclesDetailListViewModel : PolicyBaseViewModel
{
    public ReactiveCommand<Unit, Unit> IDCardCommand { get; set; } = null!;
    [Reactive] private bool IsIdCardVisible { get; set; }
    private PolicyModel SelectedPolicyTerm { get; set; } = null!;

    private readonly IDCardService _idCardSvc;

    /// <summary>
    /// Coverages matched by their Name code and appended to a vehicle that lacks them. All four
    /// carry FriendlyValue "No", which the brand checks in LoadDataAsync test for.
    /// </summary>
    private readonly List<CoverageModel> DefaultVehicleCoverages = new()
    {
        new() { Name = "COMP", FriendlyName = "Comprehensive Deductible", FriendlyValue = "No" },
        new() { Name = "COLL", FriendlyName = "Collision Deductible", FriendlyValue = "No" },
        new() { Name = "TOW", FriendlyName = "Towing", FriendlyValue = "No" },
        new() { Name = "RENT", FriendlyName = "Rental", FriendlyValue = "No" }
    };

    public VehiclesDetailListViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p,
        INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc)
        : base(l, essentials, p, n, m, c, idc)
    {
        Title = "Vehicle Details";
        _idCardSvc = idc;
        // ExecuteIdCardCommand reads SelectedPolicyTerm, which is set only in Init.
        IDCardCommand = ReactiveCommand.CreateFromTask(ExecuteIdCardCommand);
    }

    [Reactive] public List<CoverageVehicleModel>? Vehicles { get; set; }
    [Reactive] public List<VehicleDriverModel> Drivers { get; set; } = null!;
    [Reactive] public bool IdCardVisible { get; set; }

    [Reactive] public string PolicyNumber { get; set; } = null!;

    public override async Task Init(NavModel initData)
    {
        await base.Init(initData);
        // The ID card command acts on this term, while LoadDataAsync builds the screen from the
        // default policy it fetches itself.
        SelectedPolicyTerm = CurrentTerm;
        await LoadDataAsync();
    }


    private async Task LoadDataAsync()
    {
        var policy = await _serviceOrchestrator.GetDefaultPolicyAsync();
        var currentTerm = policy.AsPolicy();


        PolicyNumber = policy.GetRootPolicyNumber();

        // Watercraft are removed before numbering, so the index counts only the vehicles that
        // remain; the first kept vehicle is "Vehicle #1" even if a watercraft came before it.
        var vehicles = currentTerm.Vehicles.FilterWatercraftVehicles()
            .Select((Vehicle, index) => new CoverageVehicleModel
            {
                VehicleModel = Vehicle,
                Name = $"Vehicle #{index + 1} {Vehicle.FullName.Trim()}",
                Vin = "VIN# - " + Vehicle?.VehicleIdentificationNumber,
                Coverages = new ObservableCollection<CoverageExtendedModel>(ConvertCoverage(Vehicle.Coverages, policy))
            })
            .ToList();

        vehicles.ForEach(v =>
        {
            foreach (var c in v.Coverages)
            {
                // This rename runs for every brand and before the brand checks, so the checks
                // below see "Comprehensive".
                if (string.Equals(c.FriendlyName, "Other Than Collision",
                        StringComparison.OrdinalIgnoreCase))
                {
                    c.FriendlyName = "Comprehensive";
                }

                if (App.IsBrandEncompass)
                {
                    // The extended transportation rewrite is skipped only when all three hold:
                    // state VA, coverage code RENT, and a SubProduct containing EDGE.
                    if (!(policy.State.ToUpper() == "VA" && string.Equals(c.Name, "RENT", StringComparison.OrdinalIgnoreCase) && policy.SubProduct.Contains("EDGE", StringComparison.OrdinalIgnoreCase)))
                    {
                        if (string.Equals(c.FriendlyName, "extended transportation",
                                StringComparison.OrdinalIgnoreCase))
                        {
                            c.FriendlyValue = $"PerDayTillMaximum:{c.Limit}";
                        }

                    }

                    var upperCaseName = c.FriendlyName.ToUpper();
                    // PIP names other than "PIP: DEDUCTIBLE" get a prefixed value only when the
                    // limit is longer than three characters; a limit of "1000" becomes
                    // "PerPersonPerAccident:1000", while "500" keeps its existing FriendlyValue.
                    if ((upperCaseName.StartsWith("PIP:") &&
                         upperCaseName != "PIP: DEDUCTIBLE") ||
                        string.Equals(upperCaseName, "Personal Injury Protection",
                            StringComparison.OrdinalIgnoreCase) ||
                        upperCaseName.StartsWith("ADDED PERSONAL INJURY PROTECTION"))
                    {
                        if (c.Limit.Length > 3)
                        {
                            c.FriendlyValue = $"PerPersonPerAccident:{c.Limit}";
                        }
                    }
                    else if (string.Equals(c.FriendlyName, "First Party Benefits Coverage",
                                 StringComparison.OrdinalIgnoreCase) ||
                             string.Equals(c.FriendlyName, "Added Personal Injury Protection - Includes PIP",
                                 StringComparison.OrdinalIgnoreCase) ||
                             upperCaseName == "PIP: DEDUCTIBLE")
                    {
                        // These names get the prefix whatever the limit's length.
                        c.FriendlyValue = $"UNMODIFIED_NUMBER:{c.Limit}";
                    }
                }
            }

            // The default comparer is case-sensitive, so a coverage named "comp" would not match
            // the default "COMP", and the default would still be added.
            var coverageNames = new HashSet<string>(v.Coverages.Select(y => y.Name));
            var missingDefaultCoverages = DefaultVehicleCoverages.Where(x =>
                !coverageNames.Contains(x.Name));

            foreach (var cov in missingDefaultCoverages)
            {

              // Every default has FriendlyValue "No", so under either of these brands no default
              // is ever appended; for other brands, each missing default is added at the end of
              // the list.
              if (App.IsBrandEncompass && cov.FriendlyValue =="No")
              {
                  continue;
                }            
             
              if (App.IsBrandJALTARIX360 && cov.FriendlyValue == "No")
              {
                    continue;
              }

              v.Coverages.Add(new CoverageExtendedModel(cov, Policy));
            }
        });

        
        Vehicles = vehicles;                                                   

        // Drivers are not filtered; a null license number becomes an empty string.
        var drivers = currentTerm.Drivers.Select((v, index) => new VehicleDriverModel
        {
            Name = $"Driver #{index + 1} {v.FullName.Trim()}", Number = v?.LicenseNumber ?? "", State = v?.LicenseState
        }).ToList();

        Drivers = drivers;

        // Visibility is computed from the fetched default policy's term, not from
        // SelectedPolicyTerm.
        IdCardVisible = _idCardSvc.CanShowIDCardButton(currentTerm);
    }

    private async Task ExecuteIdCardCommand()
    {
        // When the check fails, the command returns without logging the click or handling it.
        bool isAllowed = await IsIdCardAllowed(SelectedPolicyTerm, true);
        if (isAllowed == false)
        {
            return;
        }

        // The click is logged before the ID card is handled, so it is recorded even if handling
        // then fails.
        LoggingService.LogEvent(LogEventNames.Policies_ID_Card_Click, showToastOnAppCenter: true);
        await _idCardSvc.HandleIDCardClick(SelectedPolicyTerm);
    }

    #region Classes

    /// <summary>
    /// Row model for the drivers list, filled in LoadDataAsync with a numbered name, license number
    /// and license state.
    /// </summary>
    public class VehicleDriverModel
    {
        public string Name { get; set; } = null!;
        public string Number { get; set; } = null!;
        public string State { get; set; } = null!;
    }

    #endregion
}
