/*
 * Drives the roadside-assistance screen: each time the view appears, LoadData reads feature flags
 * and the inherited Policy and CurrentTerm to decide which cancellation message, vehicle list,
 * no-coverage notice, request-service button and agent details are shown. The constructor resolves
 * the coverage and roadside services and builds the commands. Those commands turn user actions
 * into logged events and navigation. Choosing a vehicle builds a service request that carries the
 * key location stored by Init. The request-service command opens a web page at the URL fetched
 * during loading. IsBusy starts true and is cleared when loading ends.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.FeatureManagement;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Storage;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.AccidentChecklist;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Coverages;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.RoadSideAssistance;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Maui;
using Newtonsoft.Json;
using SyleVel.LorsaRio.ExternalServices.RoadsideAssistance;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide
{
	public class RoadSideViewModel : PolicyBaseViewModel
	{
		readonly ICoveragesService _converageService;
		readonly IRoadSideService _RoadSideService;
		/// <summary>
		/// Shared event payload that tags the 911, roadside-number and checklist events with the
		/// page they came from.
		/// </summary>
		private Dictionary<string, string> _logDetails;

		/// <summary>
		/// Set only by Init when the navigation data is a string; otherwise it stays null and is
		/// passed on as KeyLocDesc when a vehicle is chosen.
		/// </summary>
		string _keyLocation;
		/// <summary>
		/// Set only when a non-empty URL is fetched; the request-service command navigates with it,
		/// so it stays null if the flag is off or the fetch fails.
		/// </summary>
		string _aRSUrl;

		bool _isRoadSideEnabled;

		public bool IsRoadSideEnabled
		{
			get { return _isRoadSideEnabled; }
			set
			{
				// Returning on an unchanged value skips a redundant change notification; the other
				// hand-written setters follow the same pattern.
				if (_isRoadSideEnabled == value)
				{
					return;
				}

				_isRoadSideEnabled = value;
				RaisePropertyChanged(nameof(IsRoadSideEnabled));
			}
		}

		private string _roadSideCancelledMessage;

		public string RoadSideCancelledMessage
		{
			get { return _roadSideCancelledMessage; }
			set
			{
				// Ordinal comparison treats two nulls as equal, so clearing an already empty
				// message raises nothing.
				if (String.Equals(_roadSideCancelledMessage, value, StringComparison.Ordinal))
				{
					return;
				}

				_roadSideCancelledMessage = value;
				RaisePropertyChanged(nameof(RoadSideCancelledMessage));
			}
		}

		bool _hasLocationPermission;

		public bool HasLocationPermission
		{
			get { return _hasLocationPermission; }
			set
			{
				if (_hasLocationPermission == value)
				{
					return;
				}

				_hasLocationPermission = value;
				RaisePropertyChanged(nameof(HasLocationPermission));
			}
		}

		[Reactive]
		public List<VehicleModel> Vehicles { get; set; }

		bool _showVehicleListControl;

		public bool ShowVehicleListControl
		{
			get { return _showVehicleListControl; }
			set
			{
				if (_showVehicleListControl == value)
				{
					return;
				}

				_showVehicleListControl = value;
				RaisePropertyChanged(nameof(ShowVehicleListControl));
			}
		}

		bool _showNoCoverageMessage;

		public bool ShowNoCoverageMessage
		{
			get { return _showNoCoverageMessage; }
			set
			{
				if (_showNoCoverageMessage == value)
				{
					return;
				}

				_showNoCoverageMessage = value;
				RaisePropertyChanged(nameof(ShowNoCoverageMessage));
			}
		}

		bool _showPolicyCanceledMessage;

		public bool ShowPolicyCanceledMessage
		{
			get { return _showPolicyCanceledMessage; }
			set
			{
				if (_showPolicyCanceledMessage == value)
				{
					return;
				}

				_showPolicyCanceledMessage = value;
				RaisePropertyChanged(nameof(ShowPolicyCanceledMessage));
			}
		}

		/// <summary>
		/// Declared with new, so bindings to this type see this reactive IsBusy, while code typed
		/// as the base class sees the base member.
		/// </summary>
		[Reactive]
		public new bool IsBusy { get; set; }

		[Reactive]
		public bool DisplayRequestService { get; set; }

		[Reactive]
		public AgentDetailsModel AgentDetails { get; set; }

		[Reactive]
		public bool AgentChannelVisibility { get; set; }

		[Reactive]
		public bool IsCVPolicyVisibility { get; set; }

		public ReactiveCommand<VehicleModel, Unit> VehicleClickedCommand { get; set; }

		public ReactiveCommand<Unit, Unit> AccidentChecklistCommand { get; set; }

		public ReactiveCommand<Unit, Unit> Call911Command { get; set; }

		public ReactiveCommand<Unit, Unit> LogCallRoadsideNumberCommand { get; set; }

		public ReactiveCommand<Unit, Unit> OnRequestServiceCommand { get; set; }

		public RoadSideViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c,IDCardService idc)
			: base(l, essentials, p, n, m, c,idc)
		{
			_logDetails = new Dictionary<string, string>
			{
				{ "FromPage", "Roadside First Page" }
			};

			// The backing field is written directly, so no notification fires during construction;
			// the list stays visible unless LoadCoverages turns it off.
			_showVehicleListControl = true;
			IsBusy = true;
			Title = AppResources.RoadSideAssistanceTitle;

			_converageService = Service<ICoveragesService>();
			_RoadSideService = Service<IRoadSideService>();
			IsBackButtonVisible = true;

			VehicleClickedCommand = ReactiveCommand.CreateFromTask<VehicleModel>(ExecuteVehicleClickedCommand);
			AccidentChecklistCommand = ReactiveCommand.CreateFromTask(async () => await ExecuteAccidentChecklistCommand());
			Call911Command = ReactiveCommand.Create(ExecuteCall911Command);
			LogCallRoadsideNumberCommand = ReactiveCommand.Create(ExecuteLogCallRoadsideNumberCommand);
			OnRequestServiceCommand = ReactiveCommand.Create(ExecuteRequestServiceCommand);
		}

		public override async Task Init(NavModel initData)
		{
			await base.Init(initData);

			// A non-string payload gives null here, so a previously stored key location is kept.
			var keyLocation = initData.Data as string;
			if (keyLocation != null)
			{
				_keyLocation = keyLocation;
			}
		}

		/// <summary>
		/// LoadData runs on every appearance, so all flags and visibility are recomputed each time;
		/// it catches its own exceptions.
		/// </summary>
		public override async void ViewIsAppearing(object sender, EventArgs e)
		{
			base.ViewIsAppearing(sender, e);
			await LoadData();
		}

		/// <summary>
		/// Makes one call and, if it is unsuccessful, retries until a successful response with a
		/// value arrives or retrys further calls are made. With retrys 49 and every call failing,
		/// that is 1 + 49 = 50 calls, and the last response is returned. A first successful
		/// response with a null value is returned without retrying. Any exception yields null.
		/// </summary>
		async Task<ValueResponse<CoveragesModel>> GetActiveAsync(int retrys)
		{
			try
			{
				var activeResponse = await _converageService.GetActiveCoveragesAsync(Policy.PolicyId);
				if (!activeResponse.Successful)
				{
					var continueCycle = true;
					var indexRety = 0;
					do
					{
						activeResponse = await _converageService.GetActiveCoveragesAsync(Policy.PolicyId);
						if (activeResponse.Successful && activeResponse.Value != null)
							continueCycle = false;
						indexRety++;
						if (indexRety >= retrys)
							continueCycle = false;
					}
					while (continueCycle);
				}
				return activeResponse;
			}
			catch
			{
				return null;
			}
		}

		async Task LoadData()
		{
			try
			{
				// The steps run in order; an exception in any step skips the remaining ones, is
				// logged, and IsBusy is still cleared.
				IsRoadSideEnabled = await _featureManager.IsEnabledAsync(nameof(FeatureFlags.UseRoadsideServices));
				CheckPolicyStatus();
				LoadVehicles();
				await LoadCoverages();
				await LoadRoadsideUrl();
				await CheckCvPolicyAndLoadData();
			}
			catch (Exception ex)
			{
				LoggingService.LogException(ex, null, true);
			}
			finally
			{
				IsBusy = false;
			}
		}

		private void CheckPolicyStatus()
		{
			// A cancelled term takes precedence over an expired policy. Both branches format the
			// same message, with the cancellation date or the term's expiration date. Neither
			// branch resets the flag to false.
			if (CurrentTerm?.Flags.IsCancelled ?? false)
			{
				RoadSideCancelledMessage = string.Format(AppResources.RoadSideCanceledPolicyMessage, CurrentTerm.CancellationDate);
				ShowPolicyCanceledMessage = true;
			}
			else if (Policy?.Flags?.IsExpired ?? false)
			{
				RoadSideCancelledMessage = string.Format(AppResources.RoadSideCanceledPolicyMessage, CurrentTerm.ExpirationDate);
				ShowPolicyCanceledMessage = true;
			}
		}

		private void LoadVehicles()
		{
			// An expired term leaves Vehicles unchanged, which is null on the first load.
			if (CurrentTerm?.Flags?.IsExpired ?? false)
			{
				return;
			}

			// Keeps only vehicles whose Type equals "PPA" exactly, case-sensitive; a null term or
			// vehicle list gives null.
			Vehicles = CurrentTerm?.Vehicles?.FilterWatercraftVehicles()
				?.Where(c => c.Type.Equals("PPA"))
				.ToList();
			OnPropertyChanged(nameof(Vehicles));
		}

		async Task LoadCoverages()
		{
			// The coverage check applies only under these three brand flags; other brands keep the
			// vehicle list shown.
			if (App.IsBrandBelmeTo
				|| App.IsBrandJALTARIX
				|| App.IsBrandJALTARIX360)
			{
				if (Policy != null)
				{
					// Fetched only while null, with up to 50 attempts, and then reused on later
					// appearances.
					if (AdditionalCoverages == null)
					{
						AdditionalCoverages = (await GetActiveAsync(49)).Value.Ancillary;
					}

					if (AdditionalCoverages != null)
					{
						// The list is shown only if some ancillary coverage is named "Road",
						// ignoring case; the no-coverage message is set but never cleared here.
						ShowVehicleListControl = AdditionalCoverages.Any(c => c.Name.Equals("Road", StringComparison.OrdinalIgnoreCase));
					}

					if (!ShowVehicleListControl)
					{
						ShowNoCoverageMessage = true;
					}
				}
			}
		}

		async Task LoadRoadsideUrl()
		{
			// The request-service URL is looked up only for this brand and a loaded policy.
			if (App.IsBrandEncompass)
			{
				if (Policy != null)
				{
					await GetEncompassRoadsideUrlAsync();
				}
			}
		}

		async Task CheckCvPolicyAndLoadData()
		{
			var policyVersion = await FeatureManager.IsEnabledAsync(nameof(FeatureFlags.EnableCVPolicy));
			// Agent or CV details load only for a "CV" product with the EnableCVPolicy flag on.
			if (Policy.Product.Equals("CV") & policyVersion)
			{
				LoadCVRoadsideData();
			}
		}

		async Task GetEncompassRoadsideUrlAsync()
		{
			try
			{
				var arsUrlFlag = await _featureManager.IsEnabledAsync(nameof(FeatureFlags.EnableARSUrl));

				// With the flag off, DisplayRequestService keeps its previous value, and the
				// finally block still clears IsBusy.
				if (!arsUrlFlag)
				{
					return;
				}

				var arsResponse = await Service<IRoadSideService>().GetEncompassRoadsideUrl(Policy.PolicyNumber);

				// The button is shown only for a non-null, non-empty URL.
				DisplayRequestService = !string.IsNullOrEmpty(arsResponse?.Value?.ARSUrl);

				if (DisplayRequestService)
				{
					_aRSUrl = arsResponse?.Value?.ARSUrl;
				}
			}
			catch (Exception ex)
			{
				LoggingService.LogException(ex, null, true);
			}
			finally
			{
				IsBusy = false;
			}
		}

		void LoadCVRoadsideData()
		{
			try
			{
				IsBusy = true;

				// A distribution channel other than None shows the agent details; otherwise the
				// CV-policy section is shown.
				if (Policy.DistributionChannel != Channel.None)
				{
					AgentDetails = Policy?.AgentDetails;
					AgentChannelVisibility = true;
				}
				else
				{
					IsCVPolicyVisibility = true;
				}
				IsBusy = false;
			}
			catch (Exception ex)
			{
				LoggingService.LogException(ex, null, true);
			}
			finally
			{
				IsBusy = false;
			}
		}

		async Task ExecuteVehicleClickedCommand(VehicleModel vehicleModel)
		{
			// vehicleModel.Year must have a value, because .Value is read to build the year
			// string.
			var customerServiceRequest = new NsdCustomerServiceRequest
			{
				Vehicle = new NsdVehicle
				{
					Make = vehicleModel.Make,
					Model = vehicleModel.Model,
					Vin = vehicleModel.VinSymbol,
					Year = vehicleModel.Year.Value.ToString()
				}
			};
			// The vehicle is serialized to JSON and logged as the event's "Vehicle" entry.
			var additionalValue = new Dictionary<string, string> { { "Vehicle", JsonConvert.SerializeObject(customerServiceRequest.Vehicle) } };
			LoggingService.LogEvent(LogEventNames.Roadside_Vehicle_selected, additionalValue);
			var roadsideDay2Flag = await _featureManager.IsEnabledAsync(nameof(FeatureFlags.RoadsideDay2));
			// With RoadsideDay2 on, the request gains a service section holding the key location
			// and goes to the service-type screen. Otherwise it goes to driver contact info with
			// the vehicle only.
			if (roadsideDay2Flag)
			{
				customerServiceRequest.Service = new NsdService
				{
					KeyLocDesc = _keyLocation
				};
				await _navigationService.PushViewModel<ServiceTypeViewModel>(customerServiceRequest);
			}
			else
			{
				await _navigationService.PushViewModel<DriverContactInfoViewModel>(customerServiceRequest);
			}
		}

		void ExecuteCall911Command()
		{
			LoggingService.LogEvent(LogEventNames.Call_911_Click, _logDetails);
			_essentials.PlacePhoneCall("911");
		}

		void ExecuteLogCallRoadsideNumberCommand()
		{
			LoggingService.LogEvent(LogEventNames.Call_RoadsideNumber_Click, _logDetails);
		}

		/// <summary>
		/// Every exception from the location lookup is swallowed, so navigation to the web page
		/// with _aRSUrl proceeds whether or not a location was obtained.
		/// </summary>
		async void ExecuteRequestServiceCommand()
		{
			Location location = null;

			try
			{
				location = await Geolocation.Default.GetLastKnownLocationAsync();
				if (location != null)
				{                    
					System.Console.WriteLine($"Latitude: {location.Latitude}, Longitude: {location.Longitude}, Altitude: {location.Altitude}");
				}
			}
			catch (FeatureNotSupportedException) { }
			catch (FeatureNotEnabledException) { }
			catch (PermissionException) { } 			
			catch (Exception) { }

			await _navigationService.PushViewModel<ARSWebPageViewModel>(_aRSUrl);
		}

		async Task ExecuteAccidentChecklistCommand()
		{
			// The click is logged before navigating, so the event is recorded even if navigation
			// fails.
			LoggingService.LogEvent(LogEventNames.Roadside_Checklist_Click, _logDetails);
			await _navigationService.PushViewModel<AccidentChecklistViewModel>();
		}
	}
}
