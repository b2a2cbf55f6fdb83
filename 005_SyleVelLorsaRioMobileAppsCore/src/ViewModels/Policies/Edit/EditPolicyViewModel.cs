/*
 * Backs the edit-policy screen. Init runs the base Init and then decides which agent contact area
 * to show. Agent details and the two display flags are set only for the two JALTARIX brands; on
 * other brands both flags stay false and AgentDetails is not assigned. The call command and the
 * store-locator command are created lazily on first read, and each only logs an analytics event.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using ReactiveUI.Fody.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Edit
{
    public class EditPolicyViewModel : PolicyBaseViewModel
    {
        public EditPolicyViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n,
            IMessagingCenterWrapper m, IConnectivityChecks c,
            IDCardService idc) : base(l, essentials, p, n, m, c, idc)
        {
            Title = "Edit Policy";
        }

        #region Fields  
        private ICommand _completeCallCommand;
        private ICommand _storeLocatorCommand;
        #endregion

        #region ViewModel Property

        [Reactive] public AgentDetailsModel AgentDetails { get; set; }

        [Reactive] public bool ShouldDisplay { get; set; }

        [Reactive] public bool ShouldDisplayAgentViewControl { get; set; } = false;

        #endregion

        #region ViewModel methods

        #region Init

        public override async Task Init(NavModel initData)
        {
            await base.Init(initData);

            SetAgentDetails();
        }

        /// <summary>
        /// ??= builds the command once and returns the same instance on every later read, so
        /// bindings always see one object.
        /// </summary>
        public ICommand OnCompleteCallCommand => _completeCallCommand ??= new Command(ExecuteCompleteCallCommand);

        public ICommand OnStoreLocatorCommand =>
            _storeLocatorCommand ??= new Command(ExecuteStoreLocatorCommand);

        private void ExecuteStoreLocatorCommand()
        {
            LoggingService.LogEvent(LogEventNames.Edit_Policy_Store_Locator);
        }

        private void ExecuteCompleteCallCommand()
        {
            LoggingService.LogEvent(LogEventNames.Edit_Policy_Call);
        }
        #endregion
        #endregion

        #region private methods
        private void SetAgentDetails()
        {
            // Brands other than the two JALTARIX brands return here, before Policy is read.
            if (!(App.IsBrandJALTARIX || App.IsBrandJALTARIX360))
            {
                return;
            }

            AgentDetails = Policy?.AgentDetails;
            // Policy is dereferenced here without a null check, so it must be set by Init for
            // these brands. SeldeNor-channel policies show the agent view control; every other
            // channel sets ShouldDisplay instead, and the two flags are never both set.
            if (Policy.DistributionChannel == Channel.Agency)
            {
                // The Agency channel selects the agent view control; every other channel value
                // selects the generic display flag.
                ShouldDisplayAgentViewControl = true;
            }
            else
            {
                // The flags are only ever set to true here, so calling Init again cannot switch
                // off an earlier choice.
                ShouldDisplay = true;
            }
        }

        #endregion
    }
}
