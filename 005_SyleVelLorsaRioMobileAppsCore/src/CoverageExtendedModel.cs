/*
 * Wraps a coverage together with its policy and rewrites the coverage's display value once, at
 * construction, using brand-specific rules. The constructor copies the source coverage's fields,
 * keeps the policy and its upper-cased state, and then stores the result of FriendlyValueExtended
 * back into FriendlyValue. That getter first tries to fill per-day and maximum placeholders from
 * Limit. Otherwise it applies per-brand rules keyed on the coverage code, which may return another
 * field, add a "$" prefix, reformat the text or append a deductible line. Some branches also
 * rewrite FriendlyValue and DeductibleAmount, so reading the getter changes the model.
 */
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Coverages;
using System.Text.RegularExpressions;
using System.Globalization;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core
{
    /// <summary>
    /// Adds a policy-aware display value to the shared coverage model; instances are built from an
    /// existing coverage rather than filled in directly.
    /// </summary>
    public class CoverageExtendedModel : CoverageModel
    {
        /// <summary>
        /// May be null; it is read only after a null check, and only for State and SubProduct.
        /// </summary>
        IPolicy _policy;
        /// <summary>
        /// Upper-cased policy state, or null when the policy or its state is null; only the
        /// Encompass deductible rule compares it, against "GA".
        /// </summary>
        private string? _state;
        public CoverageExtendedModel(CoverageModel coverage, IPolicy policy)
        {
            Limit = coverage.Limit;
            FriendlyName = coverage.FriendlyName;
            FriendlyValue = coverage.FriendlyValue;
            Premium = coverage.Premium;
            Name = coverage.Name;
            Description = coverage.Description;
            EffectiveDate = coverage.EffectiveDate;
            Type = coverage.Type;
            UnitNumber = coverage.UnitNumber; //VEH 1
            UnitType = coverage.UnitType;//VEH
            Status = coverage.Status;
            DeductibleAmount = coverage.DeductibleAmount;
            DeductibleDisplay = coverage.DeductibleDisplay;
            _policy = policy;
            _state = _policy?.State?.ToUpper();
            // This call must come last, because the getter reads Name, Limit, FriendlyName,
            // DeductibleAmount and _state, so all of them have to be set first.
            ProcessValue();
        }

        public bool NotDisplayFriendlyValueExtended
        {
            get
            {
                // This compares the already processed FriendlyValue, because the constructor
                // replaced it; two null values also count as equal.
                if (this.FriendlyValue == this.Limit)
                    return true;

                return false;
            }
        }

        public string FriendlyValueExtended
        {
            get
            {
                this.ShowReportOnConsole();
                try
                {
                    // Template case: a FriendlyValue containing "<" has its placeholders filled
                    // from a Limit of the form "perDay/max". A Limit without "/" throws on the
                    // second index, and that or any other exception here is swallowed, so the
                    // value falls through to the rules below.
                    if (this.FriendlyValue.IndexOf("<") >= 0 && !String.IsNullOrEmpty(this.Limit))
                    {
                        // For a Limit of "50/1500", perDayAmount is "50" and maxAmount is "1500";
                        // each is then formatted by FormatCost.
                        string perDayAmount = this.Limit.Split("/")[0];
                        string maxAmount =    this.Limit.Split("/")[1];
                        string perDayAmountStr = perDayAmount.FormatCost();
                        string maxAmountStr =    maxAmount.FormatCost();
                        return this.FriendlyValue.Replace("<covlimitperday>", perDayAmountStr).Replace("<covlimitmax>", maxAmountStr) ?? "";
                    }

                }
                catch {
                }
                // default
                string defaultPrefix = string.Empty;


                // The rules below are keyed on the upper-cased coverage code, so codes match
                // regardless of case.
                var name = this.Name.ToUpper();
                // Auto friendly value mapping
                if (App.IsBrandJALTARIX360)
                {
                    switch (name)
                    {
                        case "WCPERSLIAB":
                        case "SPECSTREXCL":
                        case "EQ":
                        case "EQLOSSASSESS":
                        case "ESCOOTERLIAB":
                        case "EBIKELIAB":
                        case "FAMWCLIAB":
                        case "PORTBOATDOCKLIFTBLKT":
                        case "PORTBOATDOCKLIFTSTD":
                        case "PORTBOATDOCKLIFTSV":
                        case "PORTBOATDOCKLIFT":
                            // These codes show the coverage's friendly name in place of a value.
                            return this.FriendlyName;
                        case "ROADSIDE":
                            if (!this.FriendlyValue.StartsWith("$"))
                                defaultPrefix = "$";
                            break;
                        case "DIMDED":
                            int intValue;
                            // ".000" is removed before ".00" so that "500.000" becomes "500" and
                            // the result is "$500"; in the other order it would become "5000". A
                            // Limit that still does not parse falls through.
                            var isIntValue = int.TryParse(this.Limit.Replace(".000", "").Replace(".00", ""), out intValue);
                            if (isIntValue)
                                return "$" + intValue.ToString();
                            break;

                        case "CPRC":
                        case "COMP":
                        case "OEMCP":
                        case "GAPCP":
                            // A value such as "FullWithGlass" becomes "Full With Glass", and the
                            // result is written back into FriendlyValue.
                            if (this.FriendlyValue.Contains("WithGlass"))
                                this.FriendlyValue = SplitStringOnCapitalLetter(this.FriendlyValue);
                            break;

                    }
                }
                 
                if (App.IsBrandEncompass)
                {
                    var exceptionFriendlyValueList = new List<string>() { "UMBA", "UMPA", "UMUIMBI", "UMUIMPD" };
                    var exceptionStateList = new List<string>() { "GA" };
                    // Deductible rule: it applies only when the policy exists, a deductible is
                    // present, the state is "GA" and the code is one of the four listed.
                    if (_policy != null && !String.IsNullOrEmpty(this.DeductibleAmount)
                        && exceptionStateList.Contains(_state)
                        && exceptionFriendlyValueList.Contains(name))
                    {
                        var subProductStr = _policy.SubProduct;
                        var isGaEdge = subProductStr.Contains("EDGE", StringComparison.OrdinalIgnoreCase);
                        // For example, a SubProduct of "ABCSRM" counts as SRM but "ABCPSRM" does
                        // not; any subproduct containing "EDGE", in any case, also qualifies.
                        var isSrm = subProductStr.EndsWith("SRM", StringComparison.OrdinalIgnoreCase) && !subProductStr.EndsWith("PSRM", StringComparison.OrdinalIgnoreCase);
                        if (isGaEdge || isSrm)
                        {
                            if (!this.DeductibleAmount.StartsWith('$'))
                                this.DeductibleAmount = "$" + this.DeductibleAmount;
                            // DeductibleAmount is prefixed in place, so the model keeps the "$"
                            // form; the result has two lines, such as "100/300" followed by "$500
                            // Deductible".
                            return $"{this.FriendlyValue}\r\n{this.DeductibleAmount} Deductible";
                        }
                    }
                    if (name == "COVF")
                        return this.FriendlyName;

                    var upperCaseFriendlyValue = this.FriendlyValue.Trim().ToUpper();
                    // The check is trimmed and case-insensitive, so " yes " also matches, but the
                    // value is returned untrimmed and without a prefix.
                    if (upperCaseFriendlyValue == "YES" || upperCaseFriendlyValue =="NO" || upperCaseFriendlyValue == "INCLUDED")
                        return this.FriendlyValue;

                    if (this.FriendlyValue.Contains("WithGlass"))
                        this.FriendlyValue = SplitStringOnCapitalLetter(this.FriendlyValue);

                    switch (name)
                    {
                        case "PIP":
                        case "PIPADD":
                            // A Limit longer than three characters replaces the display value with
                            // a labelled per-person/per-accident form; no "$" prefix is added.
                            if (App.IsBrandEncompass && Limit.Length > 3)
                                this.FriendlyValue = $"PerPersonPerAccident:{Limit}";
                            break;
                        case "TOW":
                        case "PEM":
                        case "CLWD":
                        case "COMP":
                        case "COLL":
                        case "PSRM":
                        case "GAPCP":
                        case "TRAILER":
                        case "CUSTCOLL":
                        case "CUSTCOMP":
                        case "COLLTRAILER":
                        case "COMPTRAILER":
                            // A value that already starts with "$", or the towing coverage showing
                            // "Reasonable Expenses", is left without a prefix; every other value
                            // gets "$".
                            if ((this.FriendlyName == "Towing And Labor" && this.FriendlyValue == "Reasonable Expenses") || this.FriendlyValue.StartsWith('$'))
                                break;
                            defaultPrefix = "$";
                            break;
                        case "HULLENG":
                        case "PWCHULLENG":
                            double outValue;
                            // Values below 1, such as "0.5", are returned unchanged; larger
                            // numbers, and text that does not parse, get a "$" prefix.
                            if (double.TryParse(this.FriendlyValue, out outValue) && outValue < 1)
                                return this.FriendlyValue;
                            defaultPrefix = "$";
                            break;

                        case "CPRC":
                            if (this.FriendlyName == "Auto Replacement Protection")
                            {
                                defaultPrefix = "$";
                            }

                            //need to clean up format
                            this.FriendlyValue = this.FriendlyValue.Replace("/0", "/$0"); //add dollar sign after slash
                            break;

                    }//end of switch
                }
                // Every path that did not return early ends here, with the prefix chosen above,
                // which is empty by default.
                return defaultPrefix + this.FriendlyValue;
            }//end of get
        }
        /// <summary>
        /// Puts a space before each ASCII capital letter A–Z and then trims, so a value that starts
        /// with a capital gets no leading blank; all other characters are kept unchanged.
        /// </summary>
        private string SplitStringOnCapitalLetter(string friendlyValue)
        {
            Regex AllCaps = new Regex(@"[A-Z]");
            string[] asf = friendlyValue.ToCharArray().Select(x => AllCaps.IsMatch(x.ToString()) ? " " + x : x.ToString()).ToArray();
            return string.Join("", asf).Trim();
        }

        /// <summary>
        /// The pages bind FriendlyValue, so the brand's display rules are applied to it once, here.
        /// </summary>
        private void ProcessValue() => FriendlyValue = FriendlyValueExtended;

        private void ShowReportOnConsole()
        {
        }
    }
}
