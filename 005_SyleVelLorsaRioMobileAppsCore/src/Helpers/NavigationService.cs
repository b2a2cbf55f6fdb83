/*
 * Drives Shell navigation from view-model types. A type name becomes a route by replacing
 * "ViewModel" with "View", prefixed for tab roots or backward walks, and is queued on the main
 * thread with a NavModel under the "NavData" key. Push, pop-back and dashboard calls all pass
 * through PushViewModelToType, while login and simple pops build their routes directly.
 * SetBackButtonVisibility reads the Shell stack size and broadcasts whether a back button should
 * show. Pops broadcast a "ViewModelPopped" message through WeakReferenceMessenger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers
{
    public class NavigationService : INavigationService
    {
        private ILoggingService _loggingService;
        private IMessagingCenterWrapper _messagingService;
        private readonly IFeatureChecker _featureManager;

        public Page CurrentPage { get; set; }

        public NavigationService(ILoggingService l, IFeatureChecker f, IMessagingCenterWrapper m)
        {
            _loggingService = l;
            _messagingService = m;
            _featureManager = f;
        }

        public void NavigateToLoginVM(bool animate = true, bool isModal = false, bool isClearNav = true)
        {
            // Send is synchronous, so every registered recipient handles the log-off before the
            // login route is queued.
            WeakReferenceMessenger.Default.Send(new LogOffMessage("LogOff"));

            // Brand flags pick one of two absolute login routes; PushViewModelToType repeats the
            // same choice for any route containing "LoginView".
            var targetVMName = App.IsBrandJALTARIX || App.IsBrandJALTARIX360 ? "//LoginView_JALTARIX" : "//LoginView";
            Dictionary<string, object> NavData = new Dictionary<string, object>()
            { { "NavData", null }
            };

            // GoToAsync's task is not awaited, so EndTrackSession below can run before the login
            // page is shown.
            MainThread.BeginInvokeOnMainThread(()
                => {
                    Shell.Current.GoToAsync(targetVMName, animate, NavData);
                });

            App.SessionMgr.EndTrackSession();
        }

        public void NavigateToDashboard()
        {
            // Runs on the thread pool and is not awaited, so this method can return before the
            // dashboard route is even queued.
            Task.Run(async () =>
            {
                await PushViewModel<DashboardViewModel>(null, true);
            });
        }

        public async Task PopToTabRoot(bool animate = false)
        {
            await Shell.Current.Navigation.PopToRootAsync(animate);
        }

        public async Task<bool> PopPagesBackToViewModelFromWithinTab<T>() where T : BaseViewModel
        {
            // Reports true once the pop-back call returns; navigation errors are logged inside
            // PushViewModelToType rather than thrown.
            await PopPagesBackToViewModel<T>();
            return true;
        }

        public async Task PopPagesBackToViewModel<T>() where T : BaseViewModel
        {
            // Going back reuses the push path with walkBackwards set, so non-root routes get the
            // "///" prefix; null data is wrapped in a NavModel.
            await PushViewModelToType<T>(null, true, true);
            
            WeakReferenceMessenger.Default.Send(new BaseViewModelMessage("ViewModelPopped") { ViewPopping = true });

            return;
        }

        public async Task PopViewModel(bool animate = true, bool isModal = false, bool shouldCleanPreviousView = false, bool isNavigatedOnStartOfStack = true)
        {
            MainThread.BeginInvokeOnMainThread(()
                => {
                    Shell.Current.GoToAsync("..", animate);
                });

            WeakReferenceMessenger.Default.Send(new BaseViewModelMessage("ViewModelPopped") { ViewPopping = true });

            SetBackButtonVisibility();
        }

        public async Task PushViewModel<T>(object data, bool animate = true, bool isModal = false, bool forceMainContainer = false) where T : BaseViewModel
        {
            // Always pushes forward, with walkBackwards false.
            await PushViewModelToType<T>(data, animate, false);
        }

        /// <summary>
        /// Maps T to a Shell route and queues the navigation; returns without navigating when T's
        /// name ends in neither "ViewModel" nor "ViewModel_UserId".
        /// </summary>
        private async Task PushViewModelToType<T>(object data, bool animate = true, bool walkBackwards = false) where T : BaseViewModel
        {
            try
            {
                var viewModelName = typeof(T).Name;

                if (!viewModelName.EndsWith("ViewModel") && !viewModelName.EndsWith("ViewModel_UserId"))
                {
                    return;
                }

                var isNavModel = data is NavModel;
                // A NavModel passed in is forwarded unchanged; anything else, including null, is
                // wrapped as its Data.
                var navModel = isNavModel ? (NavModel)data : new NavModel{ Data = data };

                if (!isNavModel)
                {
                    // Passing an IPolicy sets both Data and Policy to it; a null or non-policy
                    // value leaves Policy null.
                    navModel.Policy = data is IPolicy ? data : null;
                }

                var navData = new Dictionary<string, object>{ { "NavData", navModel } };
                // Replace changes every occurrence: DashboardViewModel becomes DashboardView, and
                // OrderViewModel_UserId becomes OrderView_UserId.
                var targetVMName = viewModelName.Replace("ViewModel", "View");

                // These six pages always get an absolute "//" route, which takes precedence over
                // walkBackwards; for example, DashboardViewModel goes to "//DashboardView".
                if (targetVMName == "DashboardView" || targetVMName == "AutomaticPaymentsView" || targetVMName == "PaymentsView" || targetVMName == "PolicyDetailsView" || targetVMName == "ClaimsView"  || targetVMName == "HamburgerMenuView")
                {
                    targetVMName = "//" + targetVMName;
                }
                else if (walkBackwards)
                {
                    targetVMName = "///" + targetVMName;
                }

                // This runs after prefixing, so a LoginViewModel push ends on the brand's absolute
                // login route whatever walkBackwards was.
                if (targetVMName.Contains("LoginView"))
                {
                    targetVMName = App.IsBrandJALTARIX || App.IsBrandJALTARIX360 ? "//LoginView_JALTARIX" : "//LoginView";
                }

                MainThread.BeginInvokeOnMainThread(async ()
                    => {
                        // The queued work is not awaited here, so navigation may still be running
                        // when this method returns.
                        try
                        {
                            await Shell.Current.GoToAsync(targetVMName, animate, navData);
                            // Runs after the navigation has completed, so it reads the updated stack.
                            SetBackButtonVisibility();
                        }
                        catch (Exception ex)
                        {
                            _loggingService.LogException(ex);
                        }
                    });

            }
            catch (Exception e)
            {
                // Catches only errors raised while building the route; failures during the queued
                // navigation are logged by the inner handler.
                _loggingService.LogException(e);
            }
            return;

        }

        public async Task PushViewModel<T>(bool animate = true, bool isModal = false, bool forceMainContainer = false) where T : BaseViewModel
        {
            // Supplies an empty NavModel, which PushViewModelToType forwards as is instead of
            // wrapping.
            await PushViewModel<T>(new NavModel(), animate, isModal, forceMainContainer);
        }

        void SetBackButtonVisibility()
        {
            // A count above one, such as the root plus one pushed page giving 2, means there is a
            // page to go back to.
            if (Shell.Current.Navigation.NavigationStack.Count > 1)
            {
                WeakReferenceMessenger.Default.Send(new BaseViewModelMessage("ShowBackButton") { ShowBackButton = true });
            }
            else
            {
                WeakReferenceMessenger.Default.Send(new BaseViewModelMessage("ShowBackButton") { ShowBackButton = false });
            }
        }
    }

    /// <summary>
    /// Payload handed to target pages under the "NavData" key; PushViewModelToType fills Data and
    /// Policy when it wraps a plain value.
    /// </summary>
    public class NavModel
    {
        public string Title { get; set; }
        public object Data { get; set; }
        public object Policy { get; set; }
        public object BillingDetails { get; set; }
        public bool Flag1 { get; set; }
        public string Caller { get; set; }
    }
}
