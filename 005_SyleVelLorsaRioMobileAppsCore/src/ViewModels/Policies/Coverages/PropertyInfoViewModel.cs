/*
 * Decides which storm and peril deductible rows a property coverage screen shows for one policy,
 * and turns the deductible amounts into display text. The constructor stores the policy and its
 * uppercased state, then wraps each product test in a Lazy<bool>. Each test combines a brand flag
 * with a Product or SubProduct match, and is computed on first read and reused after that. Each
 * Display property reads those tests, the state code and Property's deductibles, structure form
 * and liability and umbrella flags through a fixed chain of early returns, so the first rule that
 * matches decides. The Value properties format amounts as currency above a threshold and as a
 * percentage below it.
 */
using System;
using System.Collections.Generic;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Coverages
{
    public class PropertyInfoViewModel
    {
        private const string PropTypeDwelling = "Dwelling";
        private const string PropTypeCondo = "Condo";
        private const string PropTypeRenters = "Renters";
        private const string PropTypeUmbrella = "Umbrella";
        private string _state = null!;
        private IPolicy? _policy;
        private readonly Lazy<bool> _isEncompassEdge;
        private readonly Lazy<bool> _canDisplayWindStormPA;
        private readonly Lazy<bool> _canDisplayWindStormOtherStates;
        private readonly Lazy<bool> _isMultiStateC360PkgOrHo;
        private readonly Lazy<bool> _isMultiStateEncompassPkgOrHoSRM;
        private readonly Lazy<bool> _isMultiStateSSEHome;
        private readonly Lazy<bool> _isPSRM;
        private readonly Lazy<bool> _isPSRM2;
        private readonly Lazy<bool> _isExcludedEdgeStateForHurricane;

        public PropertyInfoViewModel(IPolicy policy)
        {
            if (policy == null)
            {
                return;
            }

            this._policy = policy;
            // Uppercasing here lets every state comparison below match against uppercase
            // two-letter codes, whatever case the policy supplies.
            this._state = this._policy.State.ToUpper();
            // Each Lazy caches its first result; the wind storm checks also read Property, so
            // whichever Property is set at their first read fixes their cached answer.
            _isEncompassEdge = new Lazy<bool>(() => IsEncompassEdgeEval);
            _canDisplayWindStormPA = new Lazy<bool>(() => CanDisplayWindStormPAEval());
            _canDisplayWindStormOtherStates = new Lazy<bool>(() => CanDisplayWindStormOtherStatesEval());
            _isMultiStateC360PkgOrHo = new Lazy<bool>(() => IsMultiStateC360PkgOrHoEval());
            _isMultiStateEncompassPkgOrHoSRM = new Lazy<bool>(() => IsMultiStateEncompassPkgOrHoSRMEval());
            _isMultiStateSSEHome = new Lazy<bool>(() => IsMultiStateSSEHomeEval());
            _isPSRM = new Lazy<bool>(() => IsPSRMEval());
            _isPSRM2 = new Lazy<bool>(() => IsPSRM2Eval());
            _isExcludedEdgeStateForHurricane = new Lazy<bool>(() => IsExcludedEdgeStateForHurricaneEval());
        }

        private int _index;

        public int Index
        {
            get => this._index;
            // The setter stores one more than it is given, so setting 0 and then reading gives 1.
            set => this._index = value + 1;
        }

        public PropertyModel Property { get; set; } = null!;

        public bool DisplayAllOtherPeril
        {
            get
            {
                if (this.Property == null)
                {
                    return false;
                }
                // GetValueOrDefault turns a missing deductible into 0, so null and 0 both count as
                // having no all-perils deductible.
                var hasAllPerilsDeductible = this.Property.AllPerilsDeductible.GetValueOrDefault() != 0;
                var isEncompassMultiStates = IsMultiStateEncompassPkgOrHoSRM() && this._state == "NY";
                var isEncompassEdgeMultiStates = IsEncompassEdge && (this._state == "OH" || this._state == "NY" || this._state == "VA");

                // Without an all-perils deductible, the NY SRM case and the Edge OH, NY and VA
                // case hide the row before any form check runs.
                if ((!hasAllPerilsDeductible) && (isEncompassMultiStates || isEncompassEdgeMultiStates))
                {
                    return false;
                }
                if (IsMultiStateC360PkgOrHo() && !hasAllPerilsDeductible)
                {
                    return false;
                }
                // Exactly one of UmbrellaOnly and LiabilityOnly being set hides the row; with both
                // set or neither set, the form checks below decide.
                if (this.Property.UmbrellaOnly && !this.Property.LiabilityOnly)
                {
                    return false;
                }
                if (this.Property.LiabilityOnly && !this.Property.UmbrellaOnly)
                {
                    return false;
                }
                // IndexOf here is case-sensitive, and a null StructureForm compares as false; only
                // a form containing Dwelling shows the row, and every other path ends false.
                if (this.Property.StructureForm?.IndexOf(PropTypeDwelling) >= 0)
                {
                    return true;
                }
                if (this.Property.StructureForm?.IndexOf(PropTypeCondo) >= 0 || 
                    this.Property.StructureForm?.IndexOf(PropTypeRenters) >= 0)
                {
                    return false;
                }
                if (this.Property.StructureForm?.IndexOf(PropTypeUmbrella) >= 0)
                {
                    return false;
                }

                return false;
            }
        }

        public bool DisplayWindstorm
        {
            get
            {
                if (this.Property == null || this.Property.LiabilityOnly || this.Property.UmbrellaOnly)
                {
                    return false;
                }

                // These SRM and PSRM exclusions for GA, PA and MD run before any deductible is
                // read, so they hide the row even when a deductible exists.
                if (this._state == "GA" || this._state == "PA")
                {
                    if (IsMultiStateEncompassPkgOrHoSRM())
                    {
                        return false;
                    }
                }
                if (this._state == "PA" || this._state == "MD")
                {
                    if (IsPSRM())
                    {
                        return false;
                    }
                }

                var isEncompassEdge = IsEncompassEdge;
                
                // Edge policies in AZ, PA, GA, NJ and VA never show windstorm.
                if (isEncompassEdge)
                {
                    if (this._state == "AZ" || this._state == "PA" || this._state == "GA" || this._state == "NJ" || this._state == "VA")
                    {
                        return false;
                    }
                }

                var hasWindOrHailDeductible =
                    this.Property.WindOrHailDeductible.GetValueOrDefault() != 0; 
                
                // For NY under SRM, PSRM or PSRM2 the row follows the deductible alone:
                // WindOrHailDeductible 1000 shows it, while null or 0 hides it.
                if (this._state == "NY")
                {
                    if (IsMultiStateEncompassPkgOrHoSRM() || IsPSRM() || IsPSRM2())
                    {
                        return hasWindOrHailDeductible;
                    }
                }
                
                if (isEncompassEdge)
                {
                    if (this._state == "KS" || this._state == "IL" || this._state == "NY" || this._state == "OH")
                    {
                        return hasWindOrHailDeductible;
                    }
                }
                // For HOSSE policies, a renters form never shows windstorm; other forms need a
                // nonzero deductible.
                if (IsMultiStateSSEHome())
                {
                    return !(this.Property.StructureForm?.IndexOf(PropTypeRenters) >= 0) && hasWindOrHailDeductible;
                }

                // Under the C360 package or HO test, NV always hides, WI, SC, AL and WV always
                // show, and other states need a nonzero deductible.
                if (IsMultiStateC360PkgOrHo())
                {
                    if (this._state == "NV")
                    {
                        return false;
                    }
                    return hasWindOrHailDeductible || this._state == "WI" || this._state == "SC" || this._state == "AL" || this._state == "WV";
                }

                // Reached only when no product rule above has returned: the listed states hide the
                // row, and PA and all other states fall back to the cached form-based checks.
                switch (this._state)
                {
                    case "NM":
                    case "NJ":
                    case "DE":
                    case "WA":
                    case "WV":
                    case "MD":
                    case "CT":
                        return false;
                    case "PA":
                        return CanDisplayWindStormPA();
                    default:
                        return CanDisplayWindStormOtherStates();
                }
            }
        }

        public bool DisplayNamedStorm
        {
            get
            {
                if (this.Property == null || this.Property.LiabilityOnly || this.Property.UmbrellaOnly)
                {
                    return false;
                }
                if (this._state == "NY")
                {
                    if (IsMultiStateEncompassPkgOrHoSRM() || IsPSRM() || IsPSRM2())
                    {
                        return false;
                    }
                }
                // These C360 package or HO states hide named storm whatever their deductible.
                if (IsMultiStateC360PkgOrHo())
                {
                    var excludedStates = new List<string> { "AR", "MS", "NV", "KY", "TN", "KS", "MN", "SD", "WV", "OK", "RI", "IA", "NM", "NE", "NH", "WA" };
                    if (excludedStates.Contains(this._state))
                    {
                        return false;
                    }
                }
                var isEncompassEdge = IsEncompassEdge;
                if (isEncompassEdge)
                {
                    if (this._state == "KS" || this._state == "IL" || this._state == "NY" || this._state == "OH" || this._state == "VA" || this._state == "NJ" || this._state == "VA")
                    {
                        return false;
                    }
                }

                // For PSRM, PA shows the row even without a deductible and MD hides it; other
                // states fall through to the deductible test.
                if (IsPSRM())
                {
                    if (this._state == "PA")
                    {
                        return true;
                    }
                    if (this._state == "MD")
                    {
                        return false;
                    }
                }

                // Default rule: show named storm only when a nonzero deductible is present.
                return this.Property.NamedStormDeductible.GetValueOrDefault() != 0;
            }
        }

        public bool DisplayAllPerils
        {
            get
            {
                if (this.Property == null)
                {
                    return false;
                }
                var hasAllPerilsDeductible = this.Property.AllPerilsDeductible.GetValueOrDefault() != 0;

                var isEncompassMultiStates = IsMultiStateEncompassPkgOrHoSRM() && this._state == "NY";
                var isEncompassEdgeMultiStates = IsEncompassEdge && (this._state == "OH" || this._state == "NY" || this._state == "VA");
                if ((!hasAllPerilsDeductible) && (isEncompassMultiStates || isEncompassEdgeMultiStates))
                {
                    return false;
                }

                // These products follow the all-perils deductible alone, ahead of the liability,
                // umbrella and form checks.
                if (IsMultiStateC360PkgOrHo() || IsMultiStateSSEHome() || (this._state == "NY" && (IsPSRM() || IsPSRM2())))
                {
                    return hasAllPerilsDeductible;
                }
                if (this.Property.UmbrellaOnly && !this.Property.LiabilityOnly)
                {
                    return false;
                }
                if (this.Property.LiabilityOnly && !this.Property.UmbrellaOnly)
                {
                    return false;
                }
                // Form checks run in order, so a form containing both Dwelling and Condo hides the
                // row because the Dwelling test comes first.
                if (this.Property.StructureForm?.IndexOf(PropTypeDwelling) >= 0)
                {
                    return false;
                }
                if (this.Property.StructureForm?.IndexOf(PropTypeCondo) >= 0 || this.Property.StructureForm?.IndexOf(PropTypeRenters) >= 0)
                {
                    return true;
                }

                if (this.Property.StructureForm?.IndexOf(PropTypeUmbrella) >= 0)
                {
                    return false;
                }

                // A null or unlisted form shows the row here, whereas the same case in
                // DisplayAllOtherPeril ends false.
                return true;
            }
        }

        public bool DisplayHurricane
        {
            get
            {
                var showHurricane = true;
                // With Property null the ?. chain gives null, and null != 0 is true, so this flag
                // reads as true in that case.
                var hasHurricaneDeductible = this.Property?.HurricaneDeductible.GetValueOrDefault() != 0;
                if (IsEncompassEdge)
                {
                    if (this._state == "OH" || this._state == "NY" || this._state == "VA")
                    {
                        return hasHurricaneDeductible;
                    }
                }
                // For SRM products, PA and GA always hide the row, and NY hides it only when there
                // is no deductible.
                bool isEncompassMultiState = IsMultiStateEncompassPkgOrHoSRM();
                if (isEncompassMultiState && this._state == "PA")
                {
                    return false;
                }
                if (isEncompassMultiState && hasHurricaneDeductible == false && this._state == "NY")
                {
                    return false;
                }
                if (isEncompassMultiState && this._state == "GA")
                {
                    return false;
                }

                // C360 package or HO policies return here in every case: listed states hide the
                // row, and the rest follow the deductible.
                if (IsMultiStateC360PkgOrHo())
                {
                    var excludedStates = new List<string> { "AR", "MO", "OH", "WI", "TN", "KY", "KS", "LA", "MN", "SD", "NV", "CT", "DE", "WV", "OK", "RI", "IA", "NM", "NE", "NH", "WA" };
                    if (excludedStates.Contains(this._state))
                    {
                        return false;
                    }
                    return hasHurricaneDeductible;
                }

                // For HOSSE policies, NJ always shows the row; other states need a nonzero
                // deductible.
                if (IsMultiStateSSEHome())
                {
                    return this._state == "NJ" || hasHurricaneDeductible;
                }

                if (this._state == "NY" && IsPSRM2())
                {
                    return hasHurricaneDeductible;
                }

                // PSRM in PA or CA hides the row, while PSRM in MD follows the deductible.
                if (this._state == "PA" && IsPSRM())
                {
                    return false;
                }

                if (this._state == "CA" && IsPSRM())
                {
                    return false;
                }

                if (this._state == "MD" && IsPSRM())
                {
                    return hasHurricaneDeductible;
                }

                if (IsExcludedEdgeStateForHurricane())
                {
                    return false;
                }

                // The switch only clears showHurricane; because of the when guards, IL and AZ keep
                // it set for brands other than IsBrandJALTARIX360.
                switch (this._state)
                {
                    case "AR":
                    case "TN":
                    case "MN":
                    case "IN":
                    case "WA":
                    case "PA":
                    case "NM":
                    case "WV":
                        showHurricane = false;
                        break;
                    case "IL" when SyleVel.LorsaRio.Maui.App.IsBrandJALTARIX360:
                    case "AZ" when SyleVel.LorsaRio.Maui.App.IsBrandJALTARIX360:
                        showHurricane = false;
                        break;
                }

                var hasAnyCoverage = !(this.Property?.LiabilityOnly == true) && !(this.Property?.UmbrellaOnly == true);

                // This last test needs only a HurricaneDeductible value, which may be 0, unlike
                // the earlier branches that test for a nonzero amount.
                return this.Property?.HurricaneDeductible.HasValue == true && showHurricane && hasAnyCoverage;
            }
        }

        /// <summary>
        /// Apart from the C360 and Edge early returns, MD and NJ set showMinimumHurricane false,
        /// so the final expression returns false for those states.
        /// </summary>
        public bool DisplayMinimumHurricane
        {
            get
            {
                var showMinimumHurricane = true;
                var property = this.Property;
                // The text must parse as a number above 0: "250" gives true, while "0" or "abc"
                // give false.
                bool hasMinimumHurricane =
                    !string.IsNullOrEmpty(property?.MinimumHurricane)
                    && double.TryParse(property.MinimumHurricane, out var minHur) && minHur > 0;
                if (IsMultiStateC360PkgOrHo())
                {
                    return hasMinimumHurricane;
                }
                var isEncompassEdge = IsEncompassEdge;
                if (isEncompassEdge)
                {
                    if (this._state == "OH" || this._state == "NY" || this._state == "VA")
                    {
                        return hasMinimumHurricane;
                    }
                }
                if (isEncompassEdge)
                {
                    if (this._state == "AZ" || this._state == "KS" || this._state == "IL")
                    {
                        return false;
                    }
                }
                switch (this._state)
                {
                    case "MD":
                    case "NJ":
                        showMinimumHurricane = false;
                        break;
                }

                // The fallback tests only that the text is not empty, so text that fails to parse
                // can still show here, unlike in the C360 and Edge branches.
                return !string.IsNullOrEmpty(this.Property?.MinimumHurricane) && showMinimumHurricane;
            }
        }

        /// <summary>
        /// Both storm values go through FormatStormDeductible, so null and 0 read "Included w/ All
        /// Perils".
        /// </summary>
        public string? NamedStormCoverageValue => FormatStormDeductible(this.Property?.NamedStormDeductible);
        public string? WindStormCoverageValue => FormatStormDeductible(this.Property?.WindOrHailDeductible);

        public string AllPerilsDeductibleValue
        {
            get
            {
                if (this.Property == null || !this.Property.AllPerilsDeductible.HasValue)
                {
                    return "$0";
                }

                var value = this.Property.AllPerilsDeductible.GetValueOrDefault();
                // Amounts above 1 become currency, and others become a two-decimal percentage with
                // ".00" and the space before % removed: 2500 gives "$2,500" under a US culture,
                // 0.02 gives "2%", and exactly 1 gives "100%".
                return value > 1m ? string.Format("{0:C}", value).Replace(".00", string.Empty) : string.Format("{0:P2}", value).Replace(" %", "%").Replace(".00", string.Empty)!.Trim();
            }
        }

        public string HurricaneValue
        {
            get
            {
                if (this.Property == null || !this.Property.HurricaneDeductible.HasValue)
                {
                    return "$0";
                }

                var value = this.Property.HurricaneDeductible.GetValueOrDefault();

                if (value > 1m)
                {
                    return string.Format("{0:C}", value).Replace(".00", string.Empty);
                }

                // Zero is not above 1, so it reaches this check and gets the all-perils text
                // instead of "0%".
                if (value == 0)
                {
                    return "Included w/ All Perils";
                }

                return string.Format("{0:P2}", value).Replace(" %", "%").Replace(".00", string.Empty)!.Trim();
            }
        }

        public string? MinimumHurricaneValue
        {
            get
            {
                if (string.IsNullOrEmpty(this.Property?.MinimumHurricane))
                {
                    return string.Empty;
                }

                var value = this.Property.MinimumHurricane;
                if (double.TryParse(value, out var minHur))
                {
                    // Numbers below 1 show as a percentage with both decimals kept, so 0.05 gives
                    // "5.00%"; 1 and above are formatted from the original text by FormatCost.
                    return minHur < 1 ? string.Format("{0:P2}", minHur) : value.FormatCost(string.Empty);
                }

                return string.Format("{0:P2}", value).Replace(" %", "%").Replace(".00", string.Empty).Trim();
            }
        }

        private bool IsEncompassEdge => _isEncompassEdge.Value;
        /// <summary>
        /// True only for the IsBrandEncompass brand when SubProduct contains EDGE in any letter
        /// case.
        /// </summary>
        private bool IsEncompassEdgeEval =>
            SyleVel.LorsaRio.Maui.App.IsBrandEncompass
            && this._policy is not null
            && this._policy.SubProduct.Contains("EDGE", StringComparison.OrdinalIgnoreCase);

        private bool CanDisplayWindStormPA()
        {
            return _canDisplayWindStormPA.Value;
        }

        private bool CanDisplayWindStormPAEval()
        {
            if (Property == null)
            {
                return false;
            }
            // Only an explicit 0 counts here; a null deductible skips this and falls to the form
            // check.
            if (Property.WindOrHailDeductible.HasValue && Property.WindOrHailDeductible == 0)
            {
                return true;
            }
            if (Property.StructureForm?.IndexOf(PropTypeDwelling) >= 0 ||
                Property.StructureForm?.IndexOf(PropTypeCondo) >= 0 ||
                Property.StructureForm?.IndexOf(PropTypeRenters) >= 0)
            {
                return true;
            }
            return false;
        }

        private bool CanDisplayWindStormOtherStates()
        {
            return _canDisplayWindStormOtherStates.Value;
        }
        private bool CanDisplayWindStormOtherStatesEval()
        {
            if (this.Property == null)
            {
                return false;
            }
            // Dwelling forms always show; otherwise only IL and IN under IsBrandJALTARIX360 can
            // show.
            if (this.Property.StructureForm?.IndexOf(PropTypeDwelling) >= 0)
            {
                return true;
            }

            if (this._state == "IL" || this._state == "IN")
            {
                if (SyleVel.LorsaRio.Maui.App.IsBrandJALTARIX360)
                {
                    // A null deductible is not equal to 0, so it shows the row here.
                    if (this.Property.WindOrHailDeductible == 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private bool IsMultiStateC360PkgOrHo()
        {
            return _isMultiStateC360PkgOrHo.Value;
        }

        private bool IsMultiStateC360PkgOrHoEval()
        {
            if (!SyleVel.LorsaRio.Maui.App.IsBrandJALTARIX360 || this._policy == null)
            {
                return false;
            }
            // Product, not SubProduct, is tested, and it must be exactly PKG or HO after
            // uppercasing.
            var subProductNormalized = this._policy.Product.ToUpper();
            if (subProductNormalized == "PKG" || subProductNormalized == "HO")
            {
                return true;
            }
            return false;
        }

        private bool IsMultiStateEncompassPkgOrHoSRM()
        {
            return _isMultiStateEncompassPkgOrHoSRM.Value;
        }

        private bool IsMultiStateEncompassPkgOrHoSRMEval()
        {
            if (!SyleVel.LorsaRio.Maui.App.IsBrandEncompass || this._policy == null)
            {
                return false;
            }
            // It must match PKGSRM or HOSRM exactly, so a SubProduct such as "HOSRMX" does not
            // qualify.
            var subProductNormalized = this._policy.SubProduct.ToUpper();
            if (subProductNormalized == "PKGSRM" || subProductNormalized == "HOSRM")
            {
                return true;
            }
            return false;
        }

        private bool IsMultiStateSSEHome()
        {
            return _isMultiStateSSEHome.Value;
        }

        private bool IsMultiStateSSEHomeEval()
        {
            if (this._policy == null)
            {
                return false;
            }
            // Unlike the other product tests, this one applies to any brand.
            if (this._policy.SubProduct.ToUpper() == "HOSSE")
            {
                return true;
            }
            return false;
        }

        private bool IsPSRM()
        {
            return _isPSRM.Value;
        }

        private bool IsPSRMEval()
        {
            var psrm = false;
            if (SyleVel.LorsaRio.Maui.App.IsBrandEncompass && this._policy is not null)
            {
                // Any SubProduct containing PSRM2 also contains PSRM, so it is excluded to keep
                // the two tests apart: "HOPSRM" is PSRM only, and "HOPSRM2" is PSRM2 only.
                psrm = this._policy.SubProduct.Contains("PSRM", StringComparison.OrdinalIgnoreCase)
                    && !this._policy.SubProduct.Contains("PSRM2", StringComparison.OrdinalIgnoreCase);
            }
            return psrm;
        }

        private bool IsPSRM2()
        {
            return _isPSRM2.Value;
        }

        private bool IsPSRM2Eval()
        {
            var psrm = false;
            if (SyleVel.LorsaRio.Maui.App.IsBrandEncompass && this._policy is not null)
            {
                psrm = this._policy.SubProduct.Contains("PSRM2", StringComparison.OrdinalIgnoreCase);
            }

            return psrm;
        }

        private bool IsExcludedEdgeStateForHurricane()
        {
            return _isExcludedEdgeStateForHurricane.Value;
        }

        private bool IsExcludedEdgeStateForHurricaneEval()
        {
            var excludedEdgeStates = false;
            if (IsEncompassEdge)
            {   
                // Edge policies in CO, AZ, GA, KS and IL are excluded from hurricane; for every
                // other policy the result is false.
                return this._state == "CO" || this._state == "AZ" || this._state == "GA" || this._state == "KS" || this._state == "IL";
            }
            return excludedEdgeStates;
        }

        private string? FormatStormDeductible(decimal? deductibleVal)
        {
            if (!deductibleVal.HasValue || deductibleVal == 0)
            {
                return "Included w/ All Perils";
            }

            // Amounts above 5 become currency with ".000" and ".00" trimmed, so 1000 gives
            // "$1,000" under a US culture; 5 or less becomes a percentage, so 0.02 gives "2%" and
            // 5 gives "500%".
            return deductibleVal > 5 ? string.Format("{0:C}", deductibleVal).Replace(".000", string.Empty).Replace(".00", string.Empty)!.Trim() : string.Format("{0:P2}", deductibleVal).Replace(" %", "%").Replace(".00", string.Empty)!.Trim();
        }
    }
}
