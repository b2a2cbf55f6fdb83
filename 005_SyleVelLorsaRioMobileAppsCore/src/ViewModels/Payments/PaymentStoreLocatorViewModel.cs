using CommunityToolkit.Maui.Converters;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.StoreLocator;
using Newtonsoft.Json;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System.Collections.ObjectModel;
using System.Reactive;
using SyleVel.LorsaRio.Maui;


namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments
{
	/// <summary>
	/// Payment Method Locator
	/// </summary>
	public class PaymentStoreLocatorViewModel : PaymentBaseViewModel
	{
		private readonly IStoreService _storeService;
		private readonly IEssentialsWrapper _essentials;
		private readonly IStoreLocatorService _storeLocatorService;
		private ReactiveCommand<StoreModel, Unit> _getDirectionsCommand;
		private ReactiveCommand<Unit, Unit> _doneCommand;
		/// <summary>
		/// Store locations
		/// </summary>
		[Reactive] public ObservableCollection<StoreModel> StoreLocations { get; set; }
		/// <summary>
		/// This property is used to show the empty view message.
		/// </summary>
		[Reactive] public bool ShowEmptyViewMessage { get; set; }
		/// <summary>
		/// Title of the empty view message.
		/// </summary>
		[Reactive] public string EmptyViewTitle { get; set; }
		/// <summary>
		/// Get Directions Command
		/// Get directions to the specific location on the maps app
		/// </summary>
		/// <returns></returns>
		public ReactiveCommand<StoreModel, Unit> GetDirectionsCommand
		{
			get => _getDirectionsCommand;
			set
			{
				if (Equals(_getDirectionsCommand, value))
				{
					return;
				}

				_getDirectionsCommand = value;
				RaisePropertyChanged(nameof(GetDirectionsCommand));
			}
		}
		/// <summary>
		/// Done Command
		/// Navigate back to the Payments list
		/// </summary>
		/// <returns></returns>
		public ReactiveCommand<Unit, Unit> DoneCommand
		{
			get => _doneCommand;
			set
			{
				if (Equals(_doneCommand, value))
				{
					return;
				}

				_doneCommand = value;
				RaisePropertyChanged(nameof(DoneCommand));
			}
		}
		/// <summary>
		/// Retry button to refresh the page
		/// </summary>
		public Command PageRetryCommand { get; }
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="l"></param>
		/// <param name="essentials"></param>
		/// <param name="p"></param>
		/// <param name="n"></param>
		/// <param name="m"></param>
		/// <param name="c"></param>
		/// <param name="idc"></param>
		public PaymentStoreLocatorViewModel(ILoggingService l,
			IEssentialsWrapper essentials,
			IPopUpHelper p,
			INavigationService n,
			IMessagingCenterWrapper m,
			IConnectivityChecks c,
			IDCardService idc) : base(l, essentials, p, n, m, c, idc)
		{
			// Placeholder title shown while loading. It is replaced only when the search ends with
			// no stores.
			EmptyViewTitle = "Finding locations near you";
			_storeService = Service<IStoreService>();
			_storeLocatorService = Service<IStoreLocatorService>();
			_essentials = Service<IEssentialsWrapper>();
			// Retry reruns the same load that Init performs, including the loading state.
			PageRetryCommand = new Command(async () =>
			{
				await LoadPageData();
			});
			// The command takes the tapped store as its parameter and hands it to the locator
			// service.
			GetDirectionsCommand = ReactiveCommand.CreateFromTask<StoreModel>(_storeLocatorService.ExecuteGetDirectionsCommand);

			DoneCommand = ReactiveCommand.CreateFromTask(ReturnToPaymentsView);
			// ReactiveUI sends unobserved command exceptions to its default handler. Subscribing
			// here logs them instead.
			DoneCommand.ThrownExceptions.Subscribe(exception =>
			{
				LoggingService.LogException(exception);
			});
		}
		/// <summary>
		/// Init
		/// </summary>
		/// <param name="initData"></param>
		/// <returns></returns>
		public override async Task Init(NavModel initData)
		{
			await base.Init(initData);
			await LoadPageData();
		}
		private async Task LoadPageData()
		{
			try
			{
				PageState = LayoutState.Loading;
				// The location lookup is cancelled after 5 seconds. A cancellation that throws
				// falls to the catch and shows the error state.
				var locationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(5));
				var currentLocation = await _essentials.GetCurrentLocation(locationTokenSource);
				// With no location, stores are never fetched and StoreLocations keeps its previous
				// value, which is null on first load.
				if (currentLocation != null)
				{
					var locations = await _storeService.GetStoresAsync();
					StoreLocations = _storeLocatorService.GetStoreLocations(currentLocation, locations);
				}
				// Covers both outcomes: no location (null list) and no stores returned (empty
				// list).
				if (StoreLocations == null || StoreLocations.Any() == false)
				{
					EmptyViewTitle = App.Settings.StoreNotFoundErrorMessage;
					ShowEmptyViewMessage = true;
				}
				// Set after success, including the empty case, so the empty message shows in place
				// of the loading layout.
				PageState = LayoutState.None;
			}
			catch (Exception)
			{
				// Any failure in location, fetch or filtering lands here and shows the error
				// layout with its retry option.
				PageState = LayoutState.Error;
			}
		}

		private async Task ReturnToPaymentsView()
		{
			await _navigationService.PopViewModel();
		}
	}
}
