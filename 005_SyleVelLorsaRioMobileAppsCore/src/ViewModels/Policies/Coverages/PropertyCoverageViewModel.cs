/*
 * Builds the two coverage lists that a property coverage screen binds to, from a
 * PropertyInfoViewModel passed in through Init. Setting Model raises change notices for
 * CoreCoverages and OptionalCoverages. Their getters have no backing fields: on each read they
 * filter Model.Property.Coverages again and pass the result, with Policy, to ConvertCoverage.
 * CoverageVehicleModel is a plain holder that pairs a vehicle's name, VIN and unit number with its
 * own observable coverage list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Coverages;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Coverages
{
    public class CoverageVehicleModel
    {
        public string Name { get; set; }
        public string Vin { get; set; }
        public int UnitNumber { get; set; }
        public VehicleModel VehicleModel { get; set; }
        /// <summary>
        /// Starts as an empty collection, so callers can add coverages without a null check.
        /// </summary>
        public ObservableCollection<CoverageExtendedModel> Coverages { get; set; } = new ObservableCollection<CoverageExtendedModel>();
    }

    public class PropertyCoverageViewModel : PolicyBaseViewModel
    {
        /// <summary>
        /// Friendly names are lowercased before matching, so a core coverage whose friendly name
        /// contains this text in any letter case is left out of CoreCoverages.
        /// </summary>
        private const string UmbrellaValue = "umbrella";
        private PropertyInfoViewModel _model;
        
        [Reactive] 
        public PropertyInfoViewModel Model
        {
            get => this._model;
            set
            {
                // Returning early on an equal value skips every change notice below, so assigning
                // the same model again does not make bindings re-read the coverage lists.
                if (Equals(this._model, value))
                {
                    return;
                }

                this.RaiseAndSetIfChanged(ref this._model, value);
                // The coverage lists are recomputed on read, so raising their names here is what
                // makes bound views pull fresh lists after the model changes.
                this.RaisePropertyChanged(nameof(this.CoreCoverages));
                this.RaisePropertyChanged(nameof(this.OptionalCoverages));
                this.RaisePropertyChanged(nameof(this.Model));
            }
        }

        public List<CoverageExtendedModel> CoreCoverages
        {
            get
            {
                // Type must equal "CoreCoverage" exactly; a null Model, Property or Coverages
                // yields null, which is passed to ConvertCoverage unchanged.
                var rawCoverages = Model?.Property?.Coverages
                    ?.Where(c => c.Type == "CoreCoverage" && c.FriendlyName.ToLower().IndexOf(UmbrellaValue, StringComparison.Ordinal) < 0)?.ToList();

                return ConvertCoverage(rawCoverages, Policy);
            }
        }

        public List<CoverageExtendedModel> OptionalCoverages
        {
            get
            {
                var rawCoverages = Model?.Property?.Coverages?
                    .Where(c => c.Type != "CoreCoverage")?.ToList();
                // The term's WCPersLiab coverage is added only for the IsBrandJALTARIX360 brand,
                // when the property list lacks it and the term has it with a Limit other than "0";
                // a term limit of "500000" adds it, while "0" does not.
                var displayWorkerCoverage = SyleVel.LorsaRio.Maui.App.IsBrandJALTARIX360
                    && rawCoverages is not null
                    && !rawCoverages.Where(c => c.Name == "WCPersLiab").Any()
                    && CurrentTerm.Coverages.Where(c => c.Name == "WCPersLiab" && c.Limit != "0").Any();
                Action restoreLimit = null;
                if (displayWorkerCoverage)
                {
                    var wc = CurrentTerm.Coverages.Where(c => c.Name == "WCPersLiab").FirstOrDefault();
                    if(wc is not null)
                    {
                        // This changes the Limit of the shared term coverage object itself, not a
                        // copy, so the original value is put back once the list is converted.
                        var originalLimit = wc.Limit;
                        restoreLimit = () => wc.Limit = originalLimit;
                        wc!.Limit = "1";
                        rawCoverages.Add(wc);
                    }
                }
                // The finally block restores the limit even if ConvertCoverage throws, so the
                // shared term coverage does not keep the temporary "1".
                try
                {
                    return ConvertCoverage(rawCoverages, Policy);
                }
                finally
                {
                    restoreLimit?.Invoke();
                }
            }
        }

        public PropertyCoverageViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc) : base(l, essentials, p, n, m, c, idc)
        {
            Title = "Property Coverages";
        }

        override public async Task Init(NavModel initData)
        {
            // The base Init runs first; Data is then cast directly, which throws
            // InvalidCastException if it holds any other non-null type.
            await base.Init(initData);
            if (initData is not null)
            {
                this.Model = (PropertyInfoViewModel)initData.Data;
            }
        }
    }
}
