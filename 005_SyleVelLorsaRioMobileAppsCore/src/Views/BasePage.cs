/*
 * Acts as the base for pages bound to a TViewModel, configuring Shell chrome and ordering the view
 * model's lifecycle calls. Init runs once with NavData on the first OnNavigatedTo. ViewIsAppearing
 * and the deep-link check run only once both OnAppearing and OnNavigatedTo have happened,
 * triggered by whichever arrives second, which the HasAppeared and HasNavigated flags track.
 * OnDisappearing clears both flags. A LogOff message also restores the first-init flag and empty
 * NavData, so the next navigation initialises the view model again. ViewModel is a bindable
 * property kept in step with BindingContext in both directions.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels;

namespace SyleVel.LorsaRio.MobileApps.Core.Views
{
    /// <summary>
    /// Represents the base class for all pages.
    /// </summary>
    /// <typeparam name="TViewModel">The type of dataContext.</typeparam>
    [QueryProperty(nameof(NavData), nameof(NavData))]
    public class BasePage<TViewModel> : ContentPage where TViewModel : BaseViewModel
    {
        private static bool _isDeepLinkEventHandlerSubscribed = false;
        private NavModel navData;
        private bool hasAppeared;
        private bool hasNavigated;
        /// <summary>
        /// Stays true until OnNavigatedTo calls Init on a non-null view model, and becomes true
        /// again after a LogOff message.
        /// </summary>
        private bool _isFirstInit = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="BasePage{TViewModel}" /> class.
        /// </summary>
        public BasePage()
        {
            Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(this, true);

            // The messenger holds the page weakly, so registering does not keep the page alive.
            if (!WeakReferenceMessenger.Default.IsRegistered<LogOffMessage>(this)) // ensures only 1 registration
            {
                WeakReferenceMessenger.Default.Register<LogOffMessage>(this, (r, m) =>
                {
                    // Only the exact value "LogOff" resets the page; any other payload is ignored.
                    if (m.Value == "LogOff")
                    {
                        ResetTrackingValues();
                    }
                });
            }

            var viewModelName = typeof(TViewModel).Name;
            // Matching is by type name string, so renaming one of these view model classes hides
            // its tab bar.
            var isTabbed = viewModelName == "DashboardViewModel" ||
                viewModelName == "AutomaticPaymentsViewModel" ||
                viewModelName == "PaymentsViewModel" ||
                viewModelName == "PolicyDetailsViewModel" ||
                viewModelName == "ClaimsViewModel" ||
                viewModelName == "HamburgerMenuViewModel";

            Shell.SetTabBarIsVisible(this, isTabbed);
            Shell.SetNavBarIsVisible(this, false);
            Shell.SetNavBarHasShadow(this, false);
            Microsoft.Maui.Controls.NavigationPage.SetHasNavigationBar(this, false); // make sure the nav title bar is hidden      
            Microsoft.Maui.Controls.NavigationPage.SetBackButtonTitle(this, null);
        }

        /// <summary>
        /// Gets or sets the nav data.
        /// </summary>
        public NavModel NavData
        {
            get => navData;
            set
            {
                // Skipping equal values avoids raising PropertyChanged when Shell reapplies the
                // same query data.
                if (Equals(navData, value))
                {
                    return;
                }

                navData = value;
                OnPropertyChanged(nameof(NavData));
            }
        }

        /// <summary>
        /// Gets or sets if page has appeared.
        /// </summary>
        public bool HasAppeared
        {
            get => hasAppeared;
            set
            {
                if (hasAppeared == value)
                {
                    return;
                }

                hasAppeared = value;
                OnPropertyChanged(nameof(HasAppeared));
            }
        }

        /// <summary>
        /// Gets or sets if page has navigated To.
        /// </summary>
        public bool HasNavigated
        {
            get => hasNavigated;
            set
            {
                if (hasNavigated == value)
                {
                    return;
                }

                hasNavigated = value;
                OnPropertyChanged(nameof(HasNavigated));
            }
        }

        /// <inheritdoc/>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            HasAppeared = true;

            // Runs the appeared handling only when navigation has already completed. Otherwise
            // OnNavigatedTo does it once its delay ends. The task is not awaited here, so
            // OnAppearing returns before the deep-link check finishes.
            if (HasNavigated)
            {
                HandleAppearedEvent();
            }
        }

        /// <inheritdoc/>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Clearing both flags means the next showing of the page again needs both events
            // before the appeared handling runs.
            HasAppeared = false;
            HasNavigated = false;

            ViewModel?.ViewIsDisappearing(null, null);
        }

        /// <summary>
        /// Executes when the page is navigated to.
        /// </summary>
        /// <param name="args">Event arguments.</param>
        protected override async void OnNavigatedTo(NavigatedToEventArgs args)
        {
            base.OnNavigatedTo(args);

            // During this 100 ms delay HasNavigated is still false, so an OnAppearing in this
            // window defers the appeared handling to the check at the end of this method.
            await Task.Delay(100);

            HasNavigated = true;

            if (ViewModel != null)
            {
                // Copies the view model's back-button setting to the shell on every navigation,
                // not only the first.
                AppShell.AllowBackButtonFunctionality = ViewModel.IsBackButtonVisible;

                if (_isFirstInit)
                {
                    _isFirstInit = false;
                    // NavData has been filled by the Shell query property by this point.
                    await ViewModel?.Init(NavData);
                }
            }

            if (HasAppeared)
            {
                await HandleAppearedEvent();
            }
        }

        private async Task HandleAppearedEvent()
        {
            ViewModel?.ViewIsAppearing(null, null);

            // The theme is queued on the main thread, so it may apply after this method has moved
            // on to the deep-link check.
            MainThread.BeginInvokeOnMainThread(() => ThemeSetter.SetTheme(this));
            HideSoftInputOnTapped = true;

            await HandleDeepLinkAfterLoginAsync();
        }

        private void ResetTrackingValues()
        {
            _isFirstInit = true;
            // Resets NavData to an empty NavModel rather than null, so a later Init after logoff
            // receives an object.
            NavData = new NavModel();
            HasAppeared = false;
            HasNavigated = false;
        }

        /// <summary>
        /// Setting ViewModel pushes it into BindingContext. That triggers OnBindingContextChanged,
        /// which assigns the same instance back, and the Equals check in the ViewModel setter stops
        /// the loop.
        /// </summary>
        private static void OnViewModelChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            var page = (BasePage<TViewModel>)bindableObject;
            page.BindingContext = newValue;
        }

        #region Binding Context Implementation

        public static readonly BindableProperty ViewModelProperty =
                BindableProperty.Create(
                propertyName: nameof(ViewModel),
                returnType: typeof(TViewModel),
                declaringType: typeof(BasePage<TViewModel>),
                defaultValue: default(TViewModel),
                defaultBindingMode: BindingMode.OneWay,
                propertyChanged: OnViewModelChanged);

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        public TViewModel ViewModel
        {
            get => (TViewModel)GetValue(ViewModelProperty);
            set
            {
                if (Equals(ViewModel, value))
                {
                    return;
                }

                SetValue(ViewModelProperty, value);
                OnPropertyChanged(nameof(ViewModel));
            }
        }

        /// <inheritdoc/>
        ////This method is called when the binding context is set
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // A BindingContext that is not a TViewModel leaves ViewModel null, and the null checks
            // in the lifecycle methods then skip the view model calls.
            ViewModel = BindingContext as TViewModel;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Any exception from resolving or running the tracking service is caught and only written
        /// to the console, so it does not escape into the page lifecycle.
        /// </summary>
        private static async Task HandleDeepLinkAfterLoginAsync()
        {
            try
            {
                var notificationService = App.Services.GetService<INotificationTrackingService>();
                await notificationService.CheckDeepLinkAndHandleAfterLoginAsync();
                System.Console.WriteLine($"{DeviceInfo.Platform}: Handled deep link after login.");
            }
            catch (Exception ex)
            {
                System.Console.WriteLine($"{DeviceInfo.Platform}: Error handling deep link after login - {ex.Message}");
            }
        }
        #endregion
    }
}
