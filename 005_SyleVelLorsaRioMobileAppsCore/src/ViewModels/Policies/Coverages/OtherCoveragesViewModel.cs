/*
 * Builds the sections shown on a policy's other-coverages page, for either umbrella and excess
 * coverages or watercraft details, depending on a string passed when the page is opened. Init
 * reads that string, sets the titles and calls LoadData. For umbrella, LoadData gets limits from
 * the home policy's properties or from vehicle coverages through BuildCoverageList, may swap the
 * generic umbrella section for one section per coverage code on multi-state terms, and then turns
 * each entry into an OtherCoverageModel with vehicle, property and watercraft lists. The
 * watercraft path, LoadWaterCraft, makes one section per other-type vehicle and fills the driver
 * list. Results go out through the reactive Coverages, Drivers and HasDrivers properties, and
 * exceptions thrown while building them are logged, not rethrown.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Coverages;

using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Vehicles;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Coverages;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using ReactiveUI.Fody.Helpers;
using static SyleVel.LorsaRio.MobileApps.Core.ViewModels.Vehicles.VehiclesDetailListViewModel;

public class OtherCoveragesViewModel : PolicyBaseViewModel
{
    /// <summary>
    /// Holds the navigation string, empty until Init gets one. It is also the lowercase search text
    /// matched against coverage friendly names, so on the umbrella path any name containing
    /// "umbrella" counts.
    /// </summary>
    private string coveragesValue = string.Empty;
    /// <summary>
    /// Init compares the navigation string with this value; any other string selects the watercraft
    /// path.
    /// </summary>
    private const string umbrellaValue = "umbrella";
    /// <summary>
    /// Searched for in lowercased friendly names to add Excess Coverage entries beside the generic
    /// umbrella one.
    /// </summary>
    private const string excessValue = "excess";
    /// <summary>
    /// ShouldLoadUmbrellaProperties, ShouldHideExpander and AddSeparateUmbrellaCoverageSections all
    /// match on this exact text, so changing it changes which sections get properties or are
    /// removed.
    /// </summary>
    private const string umbrellaTitle = "Umbrella Coverage";
    private const string watercraftTitle = "Watercraft";
    private const string excessTitle = "Excess Coverage";

#pragma warning disable IDE1006 // Naming Styles
    /// <summary>
    /// Coverages.
    /// </summary>
    /// <value>The coverages.</value>
    [Reactive]
    public List<OtherCoverageModel> Coverages { get; set; } = null;

    /// <summary>
    /// Gets the drivers.
    /// </summary>
    /// <value>The drivers.</value>
    [Reactive]
    public List<VehicleDriverModel> Drivers { get; set; } = null;

    /// <summary>
    /// Gets or sets a value indicating whether this instance has drivers.
    /// </summary>
    /// <value><c>true</c> if this instance has drivers; otherwise, <c>false</c>.</value>
    [Reactive]
    public bool HasDrivers { get; set; } = false;

    /// <summary>
    /// Gets or sets the page title.
    /// </summary>
    /// <value>The page title.</value>
    [Reactive]
    public string PageTitle { get; set; }

    /// <summary>
    /// Maps upper-cased term coverage codes to section titles for multi-state terms;
    /// ShouldHideExpander also checks the titles. Several codes share "Excess Coverage", so each
    /// one present gives its own section with that same title.
    /// </summary>
    private static Dictionary<string, string> _umbrellaCoverages = new ()
    {
        { "UMBLIAB", "Umbrella Liability" },
        { "UMBRENTPROPLIAB", "Rental Property Liability Coverage" },
        { "UMBADDLPROP", "Additional Property Exposure" },
        { "UMBPERSINJURY", "Personal Injury" },
        { "EXCESSUMUIMBI", "Excess Coverage" }, // OH
        { "EXCESSUMBI", "Excess Coverage" }, // IN
        { "EXCESSUIMBI", "Excess Coverage" } // IL and WI
    };

    /// <summary>
    /// Gets a value indicating whether this instance is home policy.
    /// </summary>
    /// <value><c>null</c> if [is home policy] contains no value, <c>true</c> if [is home policy]; otherwise, <c>false</c>.</value>
    [ObservableAsProperty]
    public bool? IsHomePolicy
    {
        get
        {
            // Gives null when Policy is null; otherwise the product is compared with "HO" ignoring
            // case.
            return this.Policy?.Product.Equals("HO", StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// Gets the properties of the current term.
    /// </summary>
    /// <value>The properties.</value>
    [ObservableAsProperty]
    public List<PropertyInfoViewModel> Properties
    {
        get
        {
            // Built anew on every read, so each access makes new view models; a term that is not a
            // HouseholdPolicyModel gives an empty list.
            List<PropertyInfoViewModel> lpsm = new ();
            int ipc = 1;
            if (this.CurrentTerm is HouseholdPolicyModel hpm)
            {
                foreach (PropertyModel p in hpm.Properties)
                {
                    // Properties are numbered from 1 in list order, e.g. three properties get
                    // Index 1, 2 and 3.
                    PropertyInfoViewModel pp = new (this.Policy) { Property = p, Index = ipc++ };
                    lpsm.Add(pp);
                }
            }
            return lpsm;
        }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="OtherCoveragesViewModel"/> class.
    /// </summary>
    /// <param name="l">L.</param>
    /// <param name="essentials">Essentials.</param>
    /// <param name="p">P.</param>
    /// <param name="n">N.</param>
    /// <param name="m">M.</param>
    /// <param name="c">C.</param>
    public OtherCoveragesViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n,
        IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc)
        : base(l, essentials, p, n, m, c, idc)
    {
    }

    /// <summary>
    /// Init the specified initData.
    /// </summary>
    /// <param name="initData">Init data.</param>
    public override async Task Init(NavModel initData)
    {
        await base.Init(initData);

        // Only a string payload goes on; a null or non-string payload leaves the titles and
        // Coverages as they were.
        if (initData?.Data is string val)
        {
            this.coveragesValue = val;
        }
        else
        {
            return;
        }
        // The comparison is ordinal and case-sensitive, so "Umbrella" would take the watercraft
        // titles and path.
        this.Title = this.coveragesValue.Equals(umbrellaValue) ? "Umbrella Coverages" : "Watercraft Coverages";
        this.PageTitle = this.coveragesValue.Equals(umbrellaValue) ? "Coverages" : "Watercraft Details";
        this.LoadData(this.coveragesValue.Equals(umbrellaValue));
    }

    /// <summary>
    /// The flag picks the umbrella path, which builds grouped sections, or the watercraft path;
    /// Coverages is assigned only once a path finishes without throwing.
    /// </summary>
    private void LoadData(bool isumbrella)
    {
        var nonDeletedVehicles = this.CurrentTerm?.Vehicles?
            .Where(v => v.IsRemoved != true).ToList();

        // nonDeletedVehicles is null when the term or its vehicle list is null, and IsHomePolicy is
        // null when Policy is null; both then count as not applicable.
        if (nonDeletedVehicles?.Count() > 0 || this.IsHomePolicy == true)
        {
            try
            {
                List<OtherCoverageModel> groupedCoverages = [];
                List<OtherCoveragesModel> gcsm = [];

                if (isumbrella)
                {
                    // Home policies read umbrella limits from property coverages; all other terms
                    // read them from vehicle coverages.
                    if (this.IsHomePolicy.Value)
                    {
                        // Takes the limit of the first coverage on each property whose friendly
                        // name contains "umbrella"; properties without one are skipped.
                        gcsm = this.Properties
                            .Where(m => m.Property.Coverages.Any(u => u.FriendlyName.ToLower().IndexOf(this.coveragesValue) >= 0))
                            .Select(m => new OtherCoveragesModel()
                            { CoverageTitle = umbrellaTitle, LimitTitle = m.Property.Coverages.Where(u => u.FriendlyName.ToLower().IndexOf(this.coveragesValue) >= 0).ToList().FirstOrDefault().Limit })
                            .GroupBy(p => new { p.CoverageTitle })
                            .Select(g => g.First()).ToList();
                    }
                    else
                    {
                        gcsm = this.BuildCoverageList(nonDeletedVehicles);
                    }

                    // Keeps the first entry per title, so several Excess Coverage entries from
                    // BuildCoverageList collapse to one, e.g. [Umbrella, Excess, Excess] becomes
                    // [Umbrella, Excess].
                    var groupedCoveragesModel = gcsm.GroupBy(p => new { p.CoverageTitle }).Select(g => g.First()).ToList();

                    // Add separate sections for each umbrella coverage type if multi-state policy
                    if (IsMultiStateC360Pkg(this.CurrentTerm) || IsMultiStateSSEHome(this.CurrentTerm))
                    {
                        this.AddSeparateUmbrellaCoverageSections(groupedCoveragesModel);
                    }

                    foreach (var gcm in groupedCoveragesModel)
                    {
                        // The limit is formatted by FormatUmbrellaCoverageLimit, so "1" or a blank
                        // limit shows as "Included".
                        OtherCoverageModel ocm = new OtherCoverageModel()
                        {
                            Vehicles = [],
                            PropertyTitle = [],
                            CoverageTitle = gcm.CoverageTitle,
                            LimitTitle = this.FormatUmbrellaCoverageLimit(gcm)
                        };
                        int ivc = 1;

                        if (gcm?.Units?.Count > 0)
                        {
                            // Each unit number is looked up among the non-removed vehicles and
                            // numbered in order; units [3, 7] give "Vehicle 1: …" and "Vehicle 2:
                            // …".
                            foreach (int unit in gcm.Units)
                            {
                                string vfn = nonDeletedVehicles.Where(v => v.UnitNumber == unit).FirstOrDefault().FullName;
                                ocm.Vehicles.Add(new CoverageVehiclesModel() { VehiclesTitle = $"Vehicle {ivc}: {vfn}" });
                                ivc++;
                            }
                        }
                        ocm.HasVehicles = gcm?.Units?.Count > 0;

                        // Property lines are added only for the generic umbrella section on a
                        // single-state household term; on multi-state terms, umbrella-type
                        // sections get their expander disabled instead.
                        if (this.ShouldLoadUmbrellaProperties(ocm))
                        {
                            var props = (this.CurrentTerm as HouseholdPolicyModel).Properties;
                            ivc = 1;
                            foreach (var p in props)
                            {
                                ocm.PropertyTitle.Add($"Property {ivc}: {p.Address.FullAddress}");
                                ivc++;
                            }
                            ocm.HasProperties = props.Count > 0;
                        }
                        else if (this.ShouldHideExpander(ocm))
                        {
                            ocm.ExpanderEnabled = false;
                        }

                        // ShouldLoadUmbrellaWaterCraft reads this flag, so it must be set before
                        // that check.
                        ocm.HasWatercraft = nonDeletedVehicles.HasWatercraftType();

                        if (ShouldLoadUmbrellaWaterCraft(ocm)) 
                        {
                            ocm.WatercraftTitle = new ();
                            var otherVehicles = nonDeletedVehicles.FilterOtherVehicles();
                            // Watercraft are numbered on their own from 1, apart from the vehicle
                            // numbering above.
                            int iwc = 1;
                            foreach (var wc in otherVehicles)
                            {
                                ocm.WatercraftTitle.Add($"Watercraft {iwc}: {wc.FullName}");
                                iwc++;
                            }
                        }

                        groupedCoverages.Add(ocm);
                    }
                    // Assigned once after every section is built, so the reactive property changes
                    // a single time.
                    this.Coverages = groupedCoverages;
                }
                else
                {
                    this.LoadWaterCraft();
                }
            }
            catch (Exception ex)
            {
                LoggingService.LogException(ex);
            }
        }
        else
        {
            // Logged without throwing, so the page stays open with Coverages left null.
            LoggingService.LogException(new Exception($"{nameof(OtherCoveragesViewModel)} was opened, but no applicable coverages were found."));
        }
    }

    /// <summary>
    /// Returns the generic umbrella entry taken from the first filtered vehicle, followed by one
    /// Excess Coverage entry for each coverage on each filtered vehicle whose friendly name
    /// contains "excess".
    /// </summary>
    private List<OtherCoveragesModel> BuildCoverageList(List<VehicleModel> nonDeletedVehicles)
    {
        var filteredVehicles = nonDeletedVehicles.FilterWatercraftVehicles();

        var subProductVariable = this.CurrentTerm.SubProduct; 
        // True when SubProduct ends with "SRM" or contains "EDGE", ignoring case in both checks.
        var containsEdgeSRM = subProductVariable.EndsWith("SRM", StringComparison.OrdinalIgnoreCase) || subProductVariable.Contains("EDGE", StringComparison.OrdinalIgnoreCase);

        // AP-89245 Changing the coverage name for EDGE/SRM NY products
        var renamedNYCoverage = "Umbrella Coverage - NY";
        // State must equal "NY" exactly; a lowercase "ny" would not match.
        var isEdgeSRMNY = containsEdgeSRM && this.CurrentTerm.State == "NY";

        if (isEdgeSRMNY)
        {
            // Process coverage name to replace excess liability
            filteredVehicles = new List<VehicleModel>(filteredVehicles);
            foreach (VehicleModel vehicle in filteredVehicles) 
            {
                foreach (CoverageModel coverage in vehicle.Coverages)
                {
                    if (coverage.FriendlyName.ToLower() == "excess liability" && coverage.Name.ToLower() == "umbliab")
                    {
                        // After the rename the friendly name contains "umbrella", so the umbrella
                        // search below picks up this coverage.
                        coverage.FriendlyName = renamedNYCoverage;
                    }
                }
            }
        }

        /** This returns a generic list of coverages since coverage rules are different for each driver,
         * so the same coverages could continue to grow. This group by removes the duplicates.
         */
        var groupedCoverages = filteredVehicles
            .Select(m => new OtherCoveragesModel()
            {
                CoverageTitle = umbrellaTitle,
                LimitTitle = m.Coverages?.Where(u => u.FriendlyName?.ToLower()?.IndexOf(this.coveragesValue) >= 0).ToList()?.FirstOrDefault()?.FriendlyValue,
                Units = filteredVehicles.SelectMany(v => v.Coverages?.Where(c => this.hasMatchingUnitCoverage(c, m.Coverages, this.coveragesValue))).Select(u => u.UnitNumber).ToList()
            })
            .GroupBy(p => new { p.CoverageTitle })
            .Select(g => g.First()).ToList();

        // Two vehicles that each carry an excess coverage add two entries with the same title;
        // LoadData's grouping keeps the first. Units here are searched across all non-removed
        // vehicles, not only the filtered ones.
        filteredVehicles.ForEach(m =>
        {
            foreach (var item in m.Coverages)
            {
                if (item.FriendlyName.ToLower().IndexOf(excessValue) >= 0)
                {
                    groupedCoverages.Add(new OtherCoveragesModel()
                    { CoverageTitle = excessTitle, LimitTitle = item.Limit, Units = nonDeletedVehicles.SelectMany(v => v.Coverages.Where(c => this.hasMatchingUnitCoverage(c, v.Coverages, excessValue))).Select(u => u.UnitNumber).ToList() });
                }
            }
        });

        if (isEdgeSRMNY)
        {
            //Put back the original text
            foreach (VehicleModel vehicle in filteredVehicles)
            {
                foreach (CoverageModel coverage in vehicle.Coverages)
                {
                    if (coverage.FriendlyName == renamedNYCoverage && coverage.Name.ToUpper() == "UMBLIAB")
                    {
                        coverage.FriendlyName = "Excess Liability";
                    }
                }
            }
        }

        return groupedCoverages;
    }

    /// <summary>
    /// True when compareCoverage's lowercased friendly name equals the first friendly name in
    /// unitCoverages that contains searchValue. With search "umbrella" and a first match of
    /// "Umbrella Liability", a coverage named "UMBRELLA LIABILITY" matches and "Umbrella Property"
    /// does not. Null or empty inputs give false.
    /// </summary>
    private bool hasMatchingUnitCoverage(CoverageModel compareCoverage, List<CoverageModel> unitCoverages, string searchValue)
    {
        if (compareCoverage == null || unitCoverages == null || unitCoverages.Count < 1 || string.IsNullOrEmpty(searchValue))
        {
            return false;
        }

        string compareCoverageLower = compareCoverage.FriendlyName?.ToLower() ?? string.Empty;

        if (string.IsNullOrEmpty(compareCoverageLower))
        {
            return false;
        }

        string matchingCoverageLower = unitCoverages
            .Where(u => u.FriendlyName?.ToLower()?.IndexOf(searchValue) >= 0)
            .ToList()
            ?.FirstOrDefault()
            ?.FriendlyName
            ?.ToLower() ?? string.Empty;

        if (string.IsNullOrEmpty(matchingCoverageLower))
        {
            return false;
        }

        return compareCoverageLower.Equals(matchingCoverageLower);
    }

    /// <summary>
    /// Watercraft lines show when the vehicles include watercraft, except for the Excess Coverage
    /// section on a household term.
    /// </summary>
    private bool ShouldLoadUmbrellaWaterCraft(OtherCoverageModel otherCoverageModel)
    {
        if (this.CurrentTerm is null || otherCoverageModel is null || string.IsNullOrEmpty(otherCoverageModel.CoverageTitle))
        {
            return false;
        }
        else if (otherCoverageModel.CoverageTitle == excessTitle && CurrentTerm is HouseholdPolicyModel)
        {
            return false;
        }

        return otherCoverageModel.HasWatercraft;
    }

    /// <summary>
    /// True only for the generic umbrella section on a household term that is not multi-state.
    /// </summary>
    private bool ShouldLoadUmbrellaProperties(OtherCoverageModel otherCoverageModel)
    {
        if (this.CurrentTerm is null || otherCoverageModel is null ||
            string.IsNullOrEmpty(otherCoverageModel.CoverageTitle) || 
            this.CurrentTerm is not HouseholdPolicyModel ||
            IsMultiStateC360Pkg(this.CurrentTerm) || 
            IsMultiStateSSEHome(this.CurrentTerm))
        {
            return false;
        }

        if (otherCoverageModel.CoverageTitle.Equals(umbrellaTitle))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Applies only to multi-state terms, where the generic umbrella title and every dictionary
    /// title, including "Excess Coverage", hide the expander.
    /// </summary>
    private bool ShouldHideExpander(OtherCoverageModel otherCoverageModel)
    {
        if (!IsMultiStateC360Pkg(this.CurrentTerm) && !IsMultiStateSSEHome(this.CurrentTerm))
        {
            return false;
        }

        string coverageTitle = otherCoverageModel.CoverageTitle;
        
        if (_umbrellaCoverages.ContainsValue(coverageTitle) || coverageTitle == umbrellaTitle)
        {
            // For multi-state umbrella coverage types, hide the expander
            return true; 
        }


        return false;
    }

    /// <summary>
    /// Format coverages limit per customer requirements
    /// </summary>
    /// <param name="coverage">OtherCoveragesModel</param>
    /// <returns>
    /// Formatted limit as "Included" when value is "1", percentage for 0-5 range and no percentage above 5.
    /// </returns>
    private string FormatUmbrellaCoverageLimit(OtherCoveragesModel coverage)
    {
        // Examples: "0.05" gives "5.00%" under P2, and ".00" is then removed, so "5%"; "0.125"
        // stays "12.50%"; "2" gives "200%". Any value above 5 goes to FormatCost with a leading
        // space.
        string value = coverage?.LimitTitle?.Trim();
        // Check if the value is "Included"
        if (value == "1" || string.IsNullOrEmpty(value))
        {
            return "Included";
        }

        // Parse the value and check if it is less than or equal to 5
        if (double.TryParse(value, out double numericValue) && numericValue <= 5)
        {
            // Both replacements are applied because the percent pattern may or may not put a space
            // before the sign, depending on culture.
            return $"{numericValue:P2}".Replace(" %", "%").Replace(".00", string.Empty).Trim(); // Convert to percentage format
        }

        // Return value with space in front if needed
        return $" {FormatCost(value, "")}";
    }

    /// <summary>
    /// Swaps the generic umbrella section for one section per term coverage whose upper-cased code
    /// is a dictionary key. The coverage's FriendlyValue goes into DriversTitle. When the term or
    /// its coverages are null, the list is left as it was and keeps the generic section.
    /// </summary>
    private void AddSeparateUmbrellaCoverageSections(List<OtherCoveragesModel> groupedCoverages)
    {
        if (this.CurrentTerm is null || this.CurrentTerm.Coverages is null)
        {
            return;
        }

        // Remove "Umbrella Coverage" section
        groupedCoverages.RemoveAll(p => p.CoverageTitle == umbrellaTitle);

        // Add a "Umbrella Coverage" section for each existing umbrella coverage type for multi-state package policy
        var umbrellaCoverages = this.CurrentTerm.Coverages.Where(c => _umbrellaCoverages.ContainsKey(c.Name.ToUpper())).Select(m => new OtherCoveragesModel
        {
            CoverageTitle = _umbrellaCoverages[m.Name.ToUpper()],
            LimitTitle = m.Limit,
            DriversTitle = m.FriendlyValue
        }).ToList();

        if (umbrellaCoverages != null && umbrellaCoverages.Count > 0)
        {
            groupedCoverages.AddRange(umbrellaCoverages);
        }
    }

    /// <summary>
    /// Makes one section per vehicle from FilterOtherVehicles, numbered from 1, with a subtitle of
    /// the term's driver count ("1 Driver", "3 Drivers"). It then publishes the driver list and the
    /// sections.
    /// </summary>
    private void LoadWaterCraft()
    {
        List<OtherCoverageModel> gcsm = [];
        List<OtherCoveragesModel> gcs = [];
        int iwc = 1;
        var id = this.CurrentTerm.Drivers.Count;
        foreach (var m in this.CurrentTerm.Vehicles.FilterOtherVehicles())
        {
            OtherCoveragesModel ocsm = new ()
            {
                CoverageTitle = $"{watercraftTitle} #{iwc}: {m.FullName.Trim()}",
                DriversTitle = id > 1 ? $"{id} Drivers" : $"{id} Driver",
                Vehicle = m
            };
            iwc++;
            gcs.Add(ocsm);
        }

        foreach (var gcsmCovertage in gcs)
        {
            OtherCoverageModel ocsm = new ()
            { 
                Vehicles = [],
                PropertyTitle = [],
                CoverageTitle = gcsmCovertage.CoverageTitle, 
                SubTitle = gcsmCovertage.DriversTitle
            };

            int ipc = 1;
            if (this.CurrentTerm is HouseholdPolicyModel hpm && ocsm.CoverageTitle.Equals(umbrellaTitle))
            {
                var props = hpm.Properties;
                ipc = 1;
                foreach (var p in props)
                {
                    ocsm.PropertyTitle.Add($"Property {ipc}: {p.Address.FullAddress}");
                    ipc++;
                }
                ocsm.HasProperties = props.Count > 0;
            }

            if (gcsmCovertage.Vehicle?.Coverages?.Count > 0)
            {
                // Coverages are converted only when the vehicle has any; otherwise HasCoverages
                // keeps its default.
                ocsm.Coverages = this.ConvertCoverage(gcsmCovertage.Vehicle.Coverages, this.Policy);
                ocsm.HasCoverages = true;
            }

            // Watercraft sections never list vehicles, whatever the model held.
            ocsm.HasVehicles = false;
            gcsm.Add(ocsm);
        }

        // Drivers are numbered from 1 in list order; v.FullName is used before the null checks on v,
        // so a null driver or name throws.
        var vehicleDriver = this.CurrentTerm.Drivers.Select((v, index) => new VehicleDriverModel
        {
            Name = $"Driver #{index + 1} {v.FullName.Trim()}",
            Number = v?.LicenseNumber ?? "",
            State = v?.LicenseState
        }).ToList();
        // These properties are set only on this path, so the umbrella page never fills the driver
        // list.
        this.HasDrivers = true;
        this.Drivers = vehicleDriver;
        this.Coverages = gcsm;
    }
}
