/*
 * Drives the screen shown for a cancelled policy. Init reads the policy from the navigation data
 * and fills in the agent's address, the agent's email, a cancellation message and the firm id for
 * binding. The close command broadcasts a credential-removal message and returns to the login view
 * with the navigation cleared. The call command opens the phone dialer on the customer service
 * number where the device supports it and logs the attempt.
 */
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using System.Reactive;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using static SyleVel.LorsaRio.Maui.App;
using System;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using System.Collections.Generic;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.CancelledPolicy
{
    public class PolicyCancelledViewModel : BaseViewModel
    {
        private string _email;
        private readonly INavigationService _navigationService;
        private readonly IMessagingCenterWrapper _messagingCenter;
        /// <summary>
        /// Starts from the default contact-agent text in app settings until something assigns a new
        /// value.
        /// </summary>
        private string _dialerText = Maui.App.Settings.DefaultContactAgentMessageText;
        public string DialerText
        {
            get => _dialerText;
            set
            {
                // An ordinal comparison skips the change notification when the value is unchanged,
                // and two nulls count as equal.
                if (string.Equals(_dialerText, value))
                {
                    return;
                }

                _dialerText = value;
                RaisePropertyChanged(nameof(DialerText));
            }
        }

        /// <summary>
        /// ReactiveUI.Fody weaves change notification into each [Reactive] auto-property.
        /// </summary>
        [Reactive]
        public string TextMessage { get; set; }

        [Reactive]
        public string PhoneNumber { get; set; }

        [Reactive]
        public IPolicy Policy { get; set; }

        [Reactive]
        public string PolicyMessage { get; set; }

        [Reactive]
        public string Email { get; set; }

        [Reactive]
        public string Address { get; set; }

        [Reactive]
        public int FirmId { get; set; }

        public ReactiveCommand<Unit, Unit> OnCloseButtonCommand { get; }
        public ReactiveCommand<Unit, Unit> OnCallCommand { get; }


        public PolicyCancelledViewModel(
            ILoggingService l,
            IEssentialsWrapper essentials,
            IPopUpHelper p,
            INavigationService n,
            IMessagingCenterWrapper m,
            IConnectivityChecks c) : base(l, essentials, p, n, m, c)
        {
            _navigationService = n;
            _messagingCenter = m;
            // Close does its work synchronously, so it uses Create, while CallAsync returns a Task
            // and so uses CreateFromTask.
            OnCloseButtonCommand = ReactiveCommand.Create(CloseAsync);
            OnCallCommand = ReactiveCommand.CreateFromTask(CallAsync);
        }

        public override async System.Threading.Tasks.Task Init(NavModel initData)
        {
            await base.Init(initData);

            // Init requires initData.Policy to be an IPolicy with agent details and an address,
            // because the lines below read them without null checks.
            Policy = initData.Policy as IPolicy;
            Address = Policy.AgentDetails.Address.FullAddress.Trim();
            // An agent email that is null or "" is shown as "N/A".
            Email = string.IsNullOrEmpty(Policy.AgentDetails.EmailAddress) ? "N/A" : Policy.AgentDetails.EmailAddress;
            // The two newlines put the call-your-agent sentence in its own paragraph below the
            // policy number sentence.
            PolicyMessage = $"Your Policy, {Policy.PolicyNumber}, has been canceled and policy information is not available at this time."
                + $"{Environment.NewLine}{Environment.NewLine} Please call your agent or customer service and we will be happy to assist you.";
            // Policy.FirmId must carry a value here, because .Value is read directly.
            FirmId = Policy.FirmId.Value;
        }


        private void CloseAsync()
        {
            // Sends RemoveCredentialsFromLoginView with the argument "justPassword" before
            // navigating, so the login view is told to drop the stored password.
            _messagingCenter.Send("justPassword", "RemoveCredentialsFromLoginView");

            _navigationService.NavigateToLoginVM(isClearNav: true);
        }

        private Task CallAsync()
        {
            try
            {
                // Where the dialer is unsupported, the call is skipped, but the event below is
                // still logged.
                if (PhoneDialer.Default.IsSupported)
                    PhoneDialer.Default.Open(AppSettings.CustomerServicePhone);

                Dictionary<string, string> properties = new Dictionary<string, string>()
                {
                    { "NumberDialed", AppSettings.CustomerServicePhone }
                };

                // The dialed number is logged under the NumberDialed key.
                LoggingService.LogEvent(LogEventNames.Phone_Dialer_Clicked, properties);
            }
            catch (ArgumentNullException ex)
            {
                LoggingService.LogException(ex);
            }
            catch (FeatureNotSupportedException)
            {
                //ignore = not supported on some devices
            }
            catch (Exception ex)
            {
                LoggingService.LogException(ex);
            }
            // All of the work is synchronous, so the method returns a finished task and no
            // exception escapes to the command.
            return Task.CompletedTask;
        }
    }
}
