/*
 * Shows stores near the device's location, with commands to get directions, call a store or leave
 * the page. Init sets up the base and then loads data. Loading gets the current location within
 * five seconds, fetches every store, and lets the store locator service turn them into the
 * displayed collection. If no stores result, the empty view shows a message from settings. Any
 * failure puts the page into the Error state, and PageRetryCommand reloads it.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.StoreLocator;
using System.Collections.ObjectModel;
using System.Reactive;
using CommunityToolkit.Maui.Converters;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.StoreLocator;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices.Sensors;
using SyleVel.LorsaRio.Models.BusinessEntity;

using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Microsoft.Extensions.DependencyInjection;

public class StoreLocatorViewModel : PolicyBaseViewModel
{
    #region Private Members

    private readonly IStoreService _storeService;
    private readonly IStoreLocatorService _storeLocatorService;
    private readonly IEssentialsWrapper _essentials;
    /// <summary>
    /// Each command is created once in the constructor and exposed through a property that raises a
    /// change only when the reference changes.
    /// </summary>
    private ReactiveUI.ReactiveCommand<StoreModel, Unit> getDirectionsCommand;
    private ReactiveUI.ReactiveCommand<Unit, Unit> doneCommand;
    private ReactiveUI.ReactiveCommand<string, Unit> callCommand;
    private bool showEmptyViewMessage;
    private string emptyViewTitle;
    private ObservableCollection<StoreModel> storeLocations;

    #endregion

    #region Commands

    /// <summary>
    /// Gets or sets the get directions command.
    /// </summary>
    public ReactiveUI.ReactiveCommand<StoreModel, Unit> GetDirectionsCommand
    {
        get => getDirectionsCommand;
        set
        {
            if (ReferenceEquals(getDirectionsCommand, value))
            {
                return;
            }

            getDirectionsCommand = value;
            this.RaisePropertyChanged(nameof(GetDirectionsCommand));
        }
    }

    /// <summary>
    /// Gets or sets the done command.
    /// </summary>
    public ReactiveUI.ReactiveCommand<Unit, Unit> DoneCommand
    {
        get => doneCommand;
        set
        {
            if (ReferenceEquals(doneCommand, value))
            {
                return;
            }

            doneCommand = value;
            this.RaisePropertyChanged(nameof(DoneCommand));
        }
    }

    /// <summary>
    /// Gets the page retry action command.
    /// </summary>
    public Command PageRetryCommand { get; }

    /// <summary>
    /// Gets or sets the call command.
    /// </summary>
    public ReactiveUI.ReactiveCommand<string, Unit> CallCommand
    {
        get => callCommand;
        set
        {
            if (ReferenceEquals(callCommand, value))
            {
                return;
            }

            callCommand = value;
            this.RaisePropertyChanged(nameof(CallCommand));
        }
    }

    #endregion
    #region Constructor
    public StoreLocatorViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc)
        : base(l, essentials, p, n, m, c, idc)
    {
        // This "finding locations" text shows until a load finds no stores and replaces it with
        // the not-found message.
        EmptyViewTitle = AppResources.PageContentWordsFindingLocations;
        _storeLocatorService = this.Service<IStoreLocatorService>();
        _storeService = this.Service<IStoreService>();
        _essentials = essentials;
        Title = AppResources.PageContentWordsFindaStore;

        // Bound to the store locator service's method, not to the private
        // ExecuteGetDirectionsCommand further down.
        GetDirectionsCommand = ReactiveUI.ReactiveCommand.CreateFromTask<StoreModel>(_storeLocatorService.ExecuteGetDirectionsCommand);

        DoneCommand = ReactiveUI.ReactiveCommand.CreateFromTask(ReturnToPreviousView);
        // Subscribing to ThrownExceptions sends failures of the back navigation to the logger
        // instead of ReactiveUI's default exception handler.
        DoneCommand.ThrownExceptions.Subscribe(exception =>
        {
            LoggingService.LogException(exception);
        });

        // Re-runs the full load, including the location lookup, after the page shows its error
        // state.
        PageRetryCommand = new Command(async () =>
        {
            await LoadPageData();
        });

        // The command parameter is the phone number string, passed as is to the essentials
        // wrapper.
        CallCommand = ReactiveUI.ReactiveCommand.Create<string>(str => _essentials.PlacePhoneCall(str));
    }
    #endregion Constructor

    #region ReactiveProperty
    /// <summary>
    /// Gets or sets a value indicating whether should show Empty view.
    /// </summary>
    [Reactive]
    public bool ShowEmptyViewMessage
    {
        get => showEmptyViewMessage; set
        {
            // The guard skips the notification when the value is unchanged.
            if (showEmptyViewMessage == value)
            {
                return;
            }

            this.RaiseAndSetIfChanged(ref showEmptyViewMessage, value);
            this.RaisePropertyChanged(nameof(ShowEmptyViewMessage));
        }
    }

    /// <summary>
    /// Gets or sets the Title to be used below the home screen icon.
    /// </summary>
    [Reactive]
    public string EmptyViewTitle
    {
        get => emptyViewTitle; set
        {
            // An ordinal comparison, so a title that differs only in case or culture still counts
            // as a change.
            if (string.Equals(emptyViewTitle, value, StringComparison.Ordinal))
            {
                return;
            }

            this.RaiseAndSetIfChanged(ref emptyViewTitle, value);
            this.RaisePropertyChanged(nameof(EmptyViewTitle));
        }
    }

    /// <summary>
    /// Gets or sets StoreLocations.
    /// </summary>
    [Reactive]
    public ObservableCollection<StoreModel> StoreLocations
    {
        get => storeLocations; set
        {
            // Reference check only; changes inside the collection are reported by the
            // ObservableCollection itself.
            if (ReferenceEquals(storeLocations, value))
            {
                return;
            }

            this.RaiseAndSetIfChanged(ref storeLocations, value);
            this.RaisePropertyChanged(nameof(StoreLocations));
        }
    }
    #endregion ReactiveProperty

    #region LifeCycle
    /// <inheritdoc/>
    public override async Task Init(NavModel initData)
    {
        await base.Init(initData);
        // Runs after the base Init, so base state is set before the page starts loading.
        await LoadPageData();
    }

    private async Task LoadPageData()
    {
        try
        {
            // Loading is set first, so the view shows progress while the location and store
            // requests run.
            PageState = LayoutState.Loading;

            // The location lookup is given five seconds through this token.
            var token = new CancellationTokenSource(TimeSpan.FromSeconds(5));
            var currentLocation = await _essentials.GetCurrentLocation(token);

            // With no location, the store fetch is skipped and StoreLocations keeps its previous
            // value, which is null before the first successful load.
            if (currentLocation != null)
            {
                var response = await _storeService.GetStoresAsync();
                // The store locator service builds the displayed collection from the current
                // position and the fetched stores.
                StoreLocations = _storeLocatorService.GetStoreLocations(currentLocation, response);
            }

            // The collection is treated as empty when it is null or has no items, for example
            // after a null location on first load or when no stores are returned.
            if (StoreLocations == null || !StoreLocations.Any())
            {
                EmptyViewTitle = App.Settings.StoreNotFoundErrorMessage;
                ShowEmptyViewMessage = true;
            }

            // Reached only without an exception, so an empty result still ends in None, with the
            // empty view showing.
            PageState = LayoutState.None;
        }
        catch (Exception)
        {
            // Any exception from the location lookup, the store fetch or the mapping ends here.
            PageState = LayoutState.Error;
        }
    }
    #endregion LifeCycle

    #region Methods
    private async Task ReturnToPreviousView()
    {
        // Pops this page and clears the previous view.
        await _navigationService.PopViewModel(shouldCleanPreviousView: true, isNavigatedOnStartOfStack: false);
    }

    /// <summary>
    /// Get Direction from the selected store.
    /// </summary>
    /// <param name="storeLocation">selected store to get direction.</param>
    /// <returns>task.</returns>
    private async Task ExecuteGetDirectionsCommand(StoreModel storeLocation)
    {
        try
        {
            // Asks the map for driving directions, labelled with the store's name.
            MapLaunchOptions options = new MapLaunchOptions
            {
                NavigationMode = NavigationMode.Driving,
                Name = storeLocation.LocationName,
            };

            // Turns the store's address into coordinates. When nothing is found, the method
            // returns without opening a map.
            var locations = await Geocoding.GetLocationsAsync(storeLocation.FriendlyAddress);
            if (locations != null && locations.Any())
            {
                // The first geocoding match is used as the destination.
                Location location = locations.FirstOrDefault();
                if (location != null)
                {
                    Console.WriteLine($"Latitude: {location.Latitude}, Longitude: {location.Longitude}, Altitude: {location.Altitude}");
                    await Map.OpenAsync(location, options);
                }
            }
        }
        catch (FeatureNotSupportedException)
        {
            // Not supported on this device
        }
        catch (Exception)
        {
            // Unable to launch the map
        }
    }

    #endregion
}
