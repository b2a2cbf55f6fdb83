/*
 * Builds the per-vehicle coverage lists shown for the default policy. Init loads the policy and
 * then follows one of two paths by brand. Init_Encompass reshapes the coverages already on the
 * policy's vehicles. Init_BelmeTo fetches active coverages from the coverage service and uses
 * ModifyCoveragesDA to build each vehicle's list from policy-level entries, four default slots and
 * entries matched to that vehicle's unit. Both paths rename collision and comprehensive coverages,
 * format deductible amounts and swap a placeholder value for the coverage limit, and the result is
 * published through Vehicles and PolicyNumber for binding.
 */
using Akavache;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Coverages;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System.Collections.ObjectModel;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Coverages;

/// <summary>
/// Vehicles stays unset when no policy id is found or the active-coverage request is not
/// successful.
/// </summary>
public class PolicyCoverageViewModel : PolicyBaseViewModel
{
    /// <summary>
    /// Resolved in the constructor through the base class lookup and used only by Init_BelmeTo.
    /// </summary>
    private readonly ICoveragesService
        _coveragesService;

    /// <summary>
    /// This value is used when the coverages interface returns a value that tells us they are
    /// using the actual coverage amounts printed on the policy documents.
    /// We do not want to show this text on screen, we want to show the actual amount and formatted.
    /// </summary>
    const string _npsUIValueTag = "[Print Actual Amount of Coverage from UI]";
    /// <summary>
    /// "Other Than Collision" and "Collision" are renamed to these display names, and coverages
    /// carrying either name get their value formatted with _deductibleSuffix.
    /// </summary>
    const string _comprehensiveCoverageName = "Comprehensive Deductible";
    const string _collisionCoverageName = "Collision Deductible";
    const string _deductibleSuffix = "Deductible";
    /// <summary>
    /// ModifyTypicalCoverageValues compares these names without regard to case to choose a value
    /// prefix; _pipDeductable is compared against the upper-cased name, so it is written in upper
    /// case.
    /// </summary>
    const string _addedPersInjury = "Added Personal Injury Protection";
    const string _addedPersInjuryWithPIP = "Added Personal Injury Protection - Includes PIP";
    const string _pipLongName = "Personal Injury Protection";
    const string _firstPartyBenefit = "First Party Benefits Coverage";
    const string _pipDeductable = "PIP: DEDUCTIBLE";
    const string _transportationExtended = "extended transportation";

    private List<CoverageVehicleModel> _vehicles;
    private string _policyNumber;

    /// <summary>
    /// Lists compare by reference, so assigning a newly built list always counts as a change, even
    /// when its contents match the old list.
    /// </summary>
    [Reactive] public List<CoverageVehicleModel> Vehicles
    {
        get => _vehicles;
        set
        {
            if (!Equals(_vehicles, value))
            {
                this.RaiseAndSetIfChanged(ref _vehicles, value);
                this.RaisePropertyChanged(nameof(Vehicles));
            }
        }

    }
    /// <summary>
    /// The comparison is ordinal, so a change in letter case alone counts as a new value.
    /// </summary>
    [Reactive]
    public string PolicyNumber
    {
        get => _policyNumber;
        set
        {
            if (!String.Equals(_policyNumber, value, StringComparison.Ordinal))
            {
                this.RaiseAndSetIfChanged(ref _policyNumber, value);
                this.RaisePropertyChanged(nameof(PolicyNumber));
            }
        }
    }

    /// <summary>
    /// These are the four slots each vehicle is expected to show, matched by coverage code in Name.
    /// Init_BelmeTo fills each slot with the vehicle's own coverage or with this "No" placeholder.
    /// Init_Encompass adds a missing slot only when its value is not "No". The list belongs to the
    /// instance and can shrink.
    /// </summary>
    private List<CoverageModel> DefaultVehicleCoverages = new List<CoverageModel>
    {
        new CoverageModel
        {
            Name = "COMP",
            FriendlyName = "Comprehensive Deductible",
            FriendlyValue = "No"
        },
        new CoverageModel
        {
            Name = "COLL",
            FriendlyName = "Collision Deductible",
            FriendlyValue = "No"
        },
        new CoverageModel
        {
            Name = "TOW",
            FriendlyName = "Towing",
            FriendlyValue = "No"
        },
        new CoverageModel
        {
            Name = "RENT",
            FriendlyName = "Rental",
            FriendlyValue = "No"
        }
    };

    /// <summary>
    /// Codes left out of the final pass that appends the rest of a vehicle's coverages. The four
    /// default codes, and ETE, Roof and Pest, are added earlier by their own steps, and CLWD is not
    /// added from the vehicle entries anywhere here. Matching is case-sensitive.
    /// </summary>
    private List<string> excludedCoverages = new List<string>
    {
        "COMP",
        "CLWD",
        "COLL",
        "TOW",
        "RENT",
        "ETE",
        "Roof",
        "Pest"
    };

    /// <summary>
    /// The coverage service comes from the base class lookup, not from a constructor parameter.
    /// </summary>
    public PolicyCoverageViewModel(
        ILoggingService l,
        IEssentialsWrapper essentials,
        IPopUpHelper p,
        INavigationService n,
        IMessagingCenterWrapper m,
        IConnectivityChecks c,
        IDCardService idc) : base(l, essentials, p, n, m, c, idc)
    {
        _coveragesService = Service<ICoveragesService>();
        Title = App.Settings.VehicleCoverageTitleText;
    }

    /// <summary>
    /// The base Init must finish before the default policy is fetched.
    /// </summary>
    public override async Task Init(NavModel initData = null)
    {
        await base.Init(initData);
        IPolicy policy = await this._serviceOrchestrator.GetDefaultPolicyAsync();
        PolicyModel currentTerm = policy.AsPolicy();
        if (App.IsBrandEncompass || App.IsBrandJALTARIX360)
        {
            this.Init_Encompass(policy, currentTerm);
            return;
        }

        if (App.IsBrandBelmeTo || App.IsBrandJALTARIX)
        {
            // Navigation data takes priority over the policy's own id and must hold a boxed int.
            // An id of 0 ends Init without loading anything.
            int intValue = 0;
            if (initData?.Data != null)
            {
                intValue = (int) initData.Data;
            }
            else if (policy != null)
            {
                intValue = policy.PolicyId;
            }

            if (intValue == 0)
            {
                return;
            }

            await this.Init_BelmeTo(policy, intValue, currentTerm);
            return;
        }

        // A brand other than the four checked above ends here with an exception.
        throw new Exception("PolicyCoverageViewModel encountered unknown brand: " + AppSettings.Brand);
    }

    private void Init_Encompass(IPolicy policy, PolicyModel currentTerm)
    {
        PolicyNumber = policy?.PolicyNumber;

        // For state codes NE and OK the Towing default slot is removed. Single needs exactly one
        // slot with that name, and the removal stays in effect for this instance.
        var isOklahomaState = policy?.State == "NE" || policy?.State == "OK";

        CoverageModel eteCoverageModel = new CoverageModel();
        if(isOklahomaState){
            DefaultVehicleCoverages.Remove(DefaultVehicleCoverages.Single(s => s.FriendlyName == "Towing"));
        }

        // Each vehicle that passes FilterWatercraftVehicles becomes a card, with its unit number
        // falling back to 0 when missing.
        Vehicles = currentTerm?.Vehicles?.FilterWatercraftVehicles()
            .Select(v =>
            {
                var coverages = new CoverageVehicleModel { Name = v.FullName};
                coverages.UnitNumber = (int)(v.UnitNumber != null ? v.UnitNumber : 0);
                coverages.Coverages = new ObservableCollection<CoverageExtendedModel>(ConvertCoverage(v.Coverages, policy));
                return coverages;
            }).ToList();
        
        Vehicles.ForEach(v =>
        {
            
            eteCoverageModel = v.Coverages.FirstOrDefault(x => x.Name == "ETE");

            if(App.IsBrandJALTARIX360){
                // For JALTARIX360, a DIMDED coverage is kept only when its limit, stripped of
                // ".000" and then ".00", parses as a positive int. For example, "500.00" becomes
                // "500" and is kept, "0.00" becomes 0 and is removed, and "250.50" fails to parse
                // and is removed. SingleOrDefault expects at most one match.
                var DimDedModel = v.Coverages.SingleOrDefault(s => s.Name.ToUpper() == "DIMDED");
                if(DimDedModel != null){
                    if(!int.TryParse(DimDedModel.Limit.Replace(".000","").Replace(".00",""), out var intValue) || intValue <= 0){
                        v.Coverages.Remove(DimDedModel);
                    }

                }
            }

            // Renaming happens before the deductible check below, so raw "Collision" and "Other
            // Than Collision" entries are formatted as well.
            foreach (var coverage in v.Coverages)
            {
                if (string.Equals(coverage.FriendlyName, "Other Than Collision", StringComparison.OrdinalIgnoreCase))
                {
                    coverage.FriendlyName = _comprehensiveCoverageName;
                }

                if (string.Equals(coverage.FriendlyName, "Collision", StringComparison.OrdinalIgnoreCase))
                {
                    coverage.FriendlyName = _collisionCoverageName;
                }

                if (string.Equals(coverage.FriendlyName, _collisionCoverageName, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(coverage.FriendlyName, _comprehensiveCoverageName, StringComparison.OrdinalIgnoreCase))
                {
                    coverage.FriendlyValue = FormatCost(coverage.FriendlyValue, _deductibleSuffix);
                }

                // This first pass turns the placeholder value into the formatted limit and applies
                // the value prefixes.
                ModifyTypicalCoverageValues(coverage);
                if (string.Equals(coverage.FriendlyName, "Collision", StringComparison.OrdinalIgnoreCase))
                {
                    coverage.FriendlyName = _collisionCoverageName;
                }
            }
        });

        // The second pass rebuilds prefixed values from Limit, so repeating it gives the same text
        // as the first pass.
        Vehicles.ForEach(v =>
        {
            foreach (var coverage in v.Coverages)
            {
                ModifyTypicalCoverageValues(coverage);
            }

            // A default slot is considered only when no coverage on the vehicle has the same code.
            foreach (var coverage in DefaultVehicleCoverages.Where(x => !v.Coverages.Any(y => x.Name == y.Name)))
            {
                if (coverage.FriendlyValue != "No")
                {
                    v.Coverages.Add(new CoverageExtendedModel(coverage, Policy));
                }
            }

            // Removing ETE and adding it back as a new wrapper moves it to the end of the
            // vehicle's list.
            var vehicleEteCoverage = v.Coverages.FirstOrDefault(x => x.Name == "ETE");
            if (vehicleEteCoverage != null)
            {
                v.Coverages.Remove(vehicleEteCoverage);
                v.Coverages.Add(new CoverageExtendedModel(vehicleEteCoverage, Policy));
            }
        });
    }

    private async Task Init_BelmeTo(IPolicy policy, int policyID, PolicyModel currentTerm)
    {
        var coveragesResponse = await _coveragesService.GetActiveCoveragesAsync(policyID);
        PolicyNumber = policy?.PolicyNumber;

        // On failure Vehicles is not assigned, although PolicyNumber is already set.
        if (coveragesResponse.Successful)
        {
            // These vehicle-level items are changed in place, and the same response is read again
            // for every vehicle in ModifyCoveragesDA.
            foreach (var coverage in coveragesResponse.Value.Vehicle)
            {
                if (string.Equals(coverage.FriendlyName, "Other Than Collision", StringComparison.OrdinalIgnoreCase))
                {
                    coverage.FriendlyName = _comprehensiveCoverageName;
                }

                if (string.Equals(coverage.FriendlyName, "Collision", StringComparison.OrdinalIgnoreCase))
                {
                    coverage.FriendlyName = _collisionCoverageName;
                }

                // LCOLL and BCOLL become COLL, so they fill the COLL default slot and are skipped
                // by the excluded-code pass.
                if (coverage.Name.ToUpper() == "LCOLL" || coverage.Name.ToUpper() == "BCOLL")
                {
                    coverage.FriendlyName = _collisionCoverageName;
                    coverage.Name = "COLL";
                }

                if (string.Equals(coverage.FriendlyName, _collisionCoverageName, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(coverage.FriendlyName, _comprehensiveCoverageName, StringComparison.OrdinalIgnoreCase))
                {
                    coverage.FriendlyValue = FormatCost(coverage.FriendlyValue, _deductibleSuffix);
                }

                if (string.Equals(coverage.FriendlyValue, _npsUIValueTag, StringComparison.OrdinalIgnoreCase))
                {
                    coverage.FriendlyValue = FormatCost(coverage.Limit, "");
                }

            }
            // Vehicles whose IsRemoved is null are kept; only an explicit true drops a vehicle.
            Vehicles = currentTerm.Vehicles.Where(v => v.IsRemoved != true).Select(v => new CoverageVehicleModel
            {
                Name = v.FullName,
                UnitNumber = (int)v.UnitNumber,
                Coverages = new ObservableCollection<CoverageExtendedModel>(ConvertCoverage(ModifyCoveragesDA(coveragesResponse, v).ToList(), policy))
            }).ToList();
        }
    }

    /// <summary>
    /// Builds one vehicle's list in this order: policy-level coverages, the four default slots, a
    /// diminishing-deductible credit, ETE, Roof and Pest, then the remaining vehicle coverages.
    /// Duplicates by Name are removed last.
    /// </summary>
    private ObservableCollection<SyleVel.LorsaRio.Shared.Client.Features.Policy.Coverages.CoverageModel> ModifyCoveragesDA(ValueResponse<CoveragesModel> coveragesResponse,  VehicleModel currentVehicle)
    {
        // The collection is a new copy, but its items are the response's own objects, so the value
        // rewrite below changes them for every vehicle.
        var availableVehicleAndPolicyCoverages = new ObservableCollection<SyleVel.LorsaRio.Shared.Client.Features.Policy.Coverages.CoverageModel>(coveragesResponse.Value.Policy);

        if (availableVehicleAndPolicyCoverages == null)
        {
            return null;
        }

        // Outside Encompass and JALTARIX360, vehicles that are not self-propelled get no
        // policy-level coverages.
        if (!currentVehicle.IsSelfPropelled && !App.IsBrandEncompass && !App.IsBrandJALTARIX360)
        {
            availableVehicleAndPolicyCoverages.Clear();
        }

        // For RVs, the liability and injury codes in this list are dropped from the policy-level
        // entries.
        if (IsRV(currentVehicle))
        {
            availableVehicleAndPolicyCoverages = new ObservableCollection<SyleVel.LorsaRio.Shared.Client.Features.Policy.Coverages.CoverageModel>(availableVehicleAndPolicyCoverages.Where(
            x => x.Name != "BI" && x.Name != "PD" && x.Name != "UM" && x.Name != "PIP" && x.Name != "MED" && x.Name != "ADD" && x.Name != "UMP" && x.Name != "UMUIMBI" && x.Name != "UMUIMPD").ToList());
        }

        foreach (var c in availableVehicleAndPolicyCoverages)
        {
            if (string.Equals(c.FriendlyValue, _npsUIValueTag, StringComparison.OrdinalIgnoreCase))
            {
                c.FriendlyValue = FormatCost(c.Limit, "");
            }
        }

        int? unitNum = currentVehicle.UnitNumber;
        foreach (var coverage in DefaultVehicleCoverages)
        {
            // Each slot takes the vehicle's coverage with the same unit number and code, or else
            // the shared placeholder. For example, a unit 2 with no RENT entry shows Rental as
            // "No".
            availableVehicleAndPolicyCoverages.Add(coveragesResponse.Value.Vehicle.Where(c => c.UnitNumber.Equals(unitNum) && c.Name == coverage.Name).FirstOrDefault() ?? coverage);
        }

        var coverageDiminish = new CoverageModel
        {
            Name = "DimDedCred",
            FriendlyName = "Diminishing Deb. Credit",
            FriendlyValue = "0%"
        };
        // This check runs before the vehicle's remaining coverages are appended, so it sees only
        // policy-level entries and the default slots. The credit is taken from the vehicle by
        // friendly name or code, or else shown as "0%".
        if (availableVehicleAndPolicyCoverages.Count(c => c.Name.Contains("DimDed")) > 0)
        {
            availableVehicleAndPolicyCoverages.Add(coveragesResponse.Value.Vehicle.Where(c => c.UnitNumber.Equals(unitNum) && (c.FriendlyName.Equals(coverageDiminish.FriendlyName) || c.Name.Equals(coverageDiminish.Name)))
                .FirstOrDefault() ?? coverageDiminish);
        }

        var eteCoverageModel = coveragesResponse.Value.Vehicle.FirstOrDefault(x => x.Name == "ETE" && x.UnitNumber == unitNum);
        if (eteCoverageModel != null)
        {
            availableVehicleAndPolicyCoverages.Add(eteCoverageModel);
        }

        var roofCoverageModel = coveragesResponse.Value.Vehicle.FirstOrDefault(x => x.Name == "Roof" && x.UnitNumber == unitNum);
        if (roofCoverageModel != null)
        {
            availableVehicleAndPolicyCoverages.Add(roofCoverageModel);
        }

        var pestCoverageModel = coveragesResponse.Value.Vehicle.FirstOrDefault(x => x.Name == "Pest" && x.UnitNumber == unitNum);
        if (pestCoverageModel != null)
        {
            availableVehicleAndPolicyCoverages.Add(pestCoverageModel);
        }

        // Only coverages for this unit are appended here, with every code in excludedCoverages
        // left out.
        foreach (var additionalCoverage in coveragesResponse.Value.Vehicle.Where(c => c.UnitNumber.Equals(unitNum) && !excludedCoverages.Contains(c.Name)))
        {
            availableVehicleAndPolicyCoverages.Add(additionalCoverage);
        }

        // GroupBy keeps groups in the order of first appearance, and First keeps the earliest
        // entry. A policy-level coverage therefore wins over a vehicle entry with the same Name,
        // and a vehicle entry wins over a later duplicate.
        var filteredAvailableVehicleAndPolicyCoverages = availableVehicleAndPolicyCoverages
            .GroupBy(c => c.Name)
            .Select(g => g.First())
            .ToList();

        return new ObservableCollection<CoverageModel> (filteredAvailableVehicleAndPolicyCoverages);
    }

    /// <summary>
    /// FriendlyName must not be null, because it is upper-cased below.
    /// </summary>
    private void ModifyTypicalCoverageValues(CoverageModel coverage)
    {
        if (string.Equals(coverage.FriendlyValue, _npsUIValueTag, StringComparison.OrdinalIgnoreCase))
        {
            coverage.FriendlyValue = FormatCost(coverage.Limit, "");
        }

        if (string.Equals(coverage.FriendlyName, _transportationExtended, StringComparison.OrdinalIgnoreCase))
        {
            // Some names get a value written as a prefix, a colon and the raw Limit, rather than a
            // formatted amount. For example, a Limit of "10000" gives "PerDayTillMaximum:10000".
            coverage.FriendlyValue = $"PerDayTillMaximum:{coverage.Limit}";
        }

        var name = coverage.FriendlyName.ToUpper();

        // Names starting with "PIP:" take this branch unless the name is exactly "PIP:
        // DEDUCTIBLE", which falls to the UNMODIFIED_NUMBER branch.
        if ((name.StartsWith("PIP:") && name != _pipDeductable) ||
                string.Equals(coverage.FriendlyName, _pipLongName, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(coverage.FriendlyName, _addedPersInjury, StringComparison.OrdinalIgnoreCase))
        {
            coverage.FriendlyValue = $"PerPersonPerAccident:{coverage.Limit}";
        }
        else if (string.Equals(coverage.FriendlyName, _firstPartyBenefit, StringComparison.OrdinalIgnoreCase) ||
            string.Equals(coverage.FriendlyName, _addedPersInjuryWithPIP, StringComparison.OrdinalIgnoreCase) || name == _pipDeductable)
        {
            // When neither branch matches, the value left by the steps above is kept.
            coverage.FriendlyValue = $"UNMODIFIED_NUMBER:{coverage.Limit}";
        }
    }

}
