/*
 * Builds the state for the contact-us page, adding agent details and display flags to what the
 * policy base view model already loads. Init runs the base initialisation first, so Policy is
 * available, and then starts SetAgentDetails. That method reads the brand flags on App, the
 * Policy's product and distribution channel, and the "EnableCVPolicy" feature flag. From these it
 * decides whether the page shows the agent view control, the default section, or both.
 * ShowConfDialog is fixed from the brand when the view model is constructed.
 */
using System;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using ReactiveUI;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.ContactUs
{
    public class ContactUsViewModel : PolicyBaseViewModel
    {


        [ReactiveUI.Fody.Helpers.Reactive]
        public Shared.Client.Features.Policy.Shared.AgentDetailsModel AgentDetails
        {
            get => _agentDetails;
            set
            {
                // Returning early when the value is equal means rebinding the same agent details
                // raises no change notifications.
                if (Equals(_agentDetails, value))
                    return;
                this.RaiseAndSetIfChanged(ref _agentDetails, value);
                this.RaisePropertyChanged(nameof(AgentDetails));
            }
        }

        private Shared.Client.Features.Policy.Shared.AgentDetailsModel _agentDetails;


        /// <summary>
        /// Used to determine if the modal to go to customer service should asked for confirmation before leaving
        /// it set based on the brand since only encompass redirect is a phone call
        /// </summary>
        public bool ShowConfDialog
        {
            get => _showConfDialog; set
            {
                if (_showConfDialog == value)
                    return;
                _showConfDialog = value;
                this.RaisePropertyChanged(nameof(ShowConfDialog));
            }
        }

        [ReactiveUI.Fody.Helpers.Reactive]
        public bool ShouldDisplay
        {
            get => _shouldDisplay;
            set
            {
                if (_shouldDisplay == value)
                    return;
                this.RaiseAndSetIfChanged(ref _shouldDisplay, value);
                this.RaisePropertyChanged(nameof(ShouldDisplay));
            }
        }

        [ReactiveUI.Fody.Helpers.Reactive]
        public bool ShouldDisplayAgentViewControl
        {
            get => _shouldDisplayAgentViewControl;
            set
            {
                if (_shouldDisplayAgentViewControl == value)
                    return;
                this.RaiseAndSetIfChanged(ref _shouldDisplayAgentViewControl, value);
                this.RaisePropertyChanged(nameof(ShouldDisplayAgentViewControl));
            }
        }

        private bool _shouldDisplayAgentViewControl = false;
        private bool _shouldDisplay = false;

        /// <summary>
        /// Evaluated once per instance at construction; nothing in this class changes it
        /// afterwards.
        /// </summary>
        private bool _showConfDialog = App.IsBrandEncompass;
        public ContactUsViewModel(
            ILoggingService l,
            IEssentialsWrapper essentials,
            IPopUpHelper p,
            INavigationService n,
            IMessagingCenterWrapper m,
            IConnectivityChecks c,
            IDCardService idc) : base(l, essentials, p, n, m, c, idc)
        {
            // The page title comes from the localised menu resource, so it matches the menu entry.
            Title = Resources.AppResources.MenuOptionContact;
        }

        public override async System.Threading.Tasks.Task Init(Core.Helpers.NavModel initData)
        {
            // Awaiting the base first is needed because SetAgentDetails reads Policy, which the
            // base Init is expected to populate.
            await base.Init(initData);
            // SetAgentDetails is async void and is not awaited, so Init can complete before the
            // feature flag check and the flag updates finish.
            SetAgentDetails();
        }

        private async void SetAgentDetails()
        {
            // For any other brand, AgentDetails stays null and both display flags keep their
            // default of false.
            if (!(App.IsBrandJALTARIX || App.IsBrandJALTARIX360))
                return;

            this.AgentDetails = this.Policy?.AgentDetails;

            // JALTARIX360 always shows the default section, whatever the product or channel.
            if (App.IsBrandJALTARIX360)
            {
                ShouldDisplay = true;
                return;
            }
            if (App.IsBrandJALTARIX || App.IsBrandBelmeTo)
            {
                var cvFeature = await FeatureManager.IsEnabledAsync("EnableCVPolicy");
                // A null Policy makes this comparison false, so the CV branch is skipped.
                if (Policy?.Product.Equals("CV") == true && cvFeature)
                {
                    if (Policy.DistributionChannel != Models.Enums.Channel.None)
                    {
                        this.ShouldDisplayAgentViewControl = true;
                    }
                    else
                    {
                        this.ShouldDisplay = true;
                    }
                }
            }

            // This check also runs after the CV branch. For a CV policy with a channel other than
            // None and Agency, both flags end up true.
            if (Policy?.DistributionChannel == Models.Enums.Channel.Agency)
            {
                this.ShouldDisplayAgentViewControl = true;
                return;
            }
            this.ShouldDisplay = true;
        }
    }
}
