/*
 * Shows the contact details of the current policy term and lets the user edit them on a web page
 * reached through a sign-on bridge URL. Init loads the policy and copies the name, email, a
 * formatted address and up to three phone numbers into bindable properties. Tapping edit asks the
 * bridge service for a URL, confirms with a popup, then opens it with WebAuthenticator. When that
 * call ends, whether it succeeds, is cancelled or fails, the policy data is refreshed and the
 * contact reloaded. IsBusy blocks overlapping edit taps, and PageState drives the loading and
 * error layouts.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using static SyleVel.LorsaRio.MobileApps.Core.Constants;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Options;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Bridge;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using CommunityToolkit.Maui.Converters;
using Microsoft.Extensions.Options;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Microsoft.Maui.Authentication;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.ContactPreferences
{
	/// <summary>
	/// Contact preferences view model.
	/// </summary>
	public class ContactPreferencesViewModel : PolicyBaseViewModel
	{
		/// <summary>
		/// The pop up helper.
		/// </summary>
		readonly IPopUpHelper _popUpHelper;

		/// <summary>
		/// The bridge service.
		/// </summary>
		readonly IBridgeService _bridgeService;

		/// <summary>
		/// The state
		/// </summary>
		StateManagerContainer _state;

		/// <summary>
		/// The options to get endpoints from appsettings.
		/// </summary>
		readonly EndpointOptions _endpoints;

		/// <summary>
		/// Command for reloading the page
		/// </summary>
		/// <value>The page retry command.</value>
		public Command PageRetryCommand { get; }

		/// <summary>
		/// The policy data
		/// </summary>
		PolicyModel _polData;

		/// <summary>
		/// Backing fields for the bindable properties below. The string setters compare values
		/// ignoring case under the current culture, so assigning "SMITH" over "Smith" returns early
		/// and the shown text keeps its old casing.
		/// </summary>
		Command onEditCommand;
		bool isBusy;
		string firstName;
		string lastName;
		string emailAddress;
		string address;
		string phoneFirst;
		string phoneFirstType;
		string phoneSecond;
		string phoneSecondType;
		string phoneThird;
		string phoneThirdType;

		/// <summary>
		/// Contact preferences view model.
		/// </summary>
		/// <param name="l">Logging service</param>
		/// <param name="essentials">Essentials wrapper</param>
		public ContactPreferencesViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c, Services.IDCardService idc)
			: base(l, essentials, p, n, m, c, idc)
		{
			// The services used here are resolved through Service<T>(), not taken from the
			// constructor arguments; those arguments go only to the base class. The endpoint
			// options are read once, when the view model is built.
			Title = "Contact Preferences";
			_popUpHelper = Service<IPopUpHelper>();
			_bridgeService = Service<IBridgeService>();
			_state = Service<StateManagerContainer>();
			_endpoints = Service<IOptions<EndpointOptions>>().Value;
			OnEditCommand = new Command(async () => await EditTapped());
			// Retry only reruns LoadContact on the already loaded data and then clears PageState.
			// Unlike ReloadContactInfoPage, it does not ask the orchestrator to refresh the policy
			// first.
			PageRetryCommand = new Command(async () =>
			{
				await LoadContact();
				PageState = LayoutState.None;
			});

		}

        public Command OnEditCommand
        {
            get { return onEditCommand; }
            set
            {
                // Assigning the same command instance again returns early and raises no
                // notification.
                if (Equals(onEditCommand, value))
                    return;
                onEditCommand = value;
                RaisePropertyChanged(nameof(OnEditCommand));
            }
        }

        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        /// <value>The first name.</value>
        [Reactive]
		public string FirstName
		{
			get { return firstName; }
			set
			{
				if (string.Equals(firstName, value, StringComparison.CurrentCultureIgnoreCase))
					return;
				// RaiseAndSetIfChanged stores the value and notifies through ReactiveUI. The
				// following RaisePropertyChanged notifies again through the base class, so
				// bindings may see two notifications for one change.
				this.RaiseAndSetIfChanged(ref firstName, value);
				RaisePropertyChanged(nameof(FirstName));
			}
		}

		/// <summary>
		/// Gets or sets the last name.
		/// </summary>
		/// <value>The last name.</value>
		[Reactive]
		public string LastName
		{
			get { return lastName; }
			set
			{
				if (string.Equals(lastName, value, StringComparison.CurrentCultureIgnoreCase))
					return;
				this.RaiseAndSetIfChanged(ref lastName, value);
				RaisePropertyChanged(nameof(LastName));
			}
		}

		/// <summary>
		/// Gets or sets the email address.
		/// </summary>
		/// <value>The email address.</value>
		[Reactive]
		public string EmailAddress
		{
			get { return emailAddress; }
			set
			{
				if (string.Equals(emailAddress, value, StringComparison.CurrentCultureIgnoreCase))
					return;
				this.RaiseAndSetIfChanged(ref emailAddress, value);
				RaisePropertyChanged(nameof(EmailAddress));
			}
		}

		/// <summary>
		/// Gets or sets the address value.
		/// </summary>
		/// <value>The value.</value>
		[Reactive]
		public string Address
		{
			get { return address; }
			set
			{
				if (string.Equals(address, value, StringComparison.CurrentCultureIgnoreCase))
					return;

				this.RaiseAndSetIfChanged(ref address, value);
				RaisePropertyChanged(nameof(Address));
			}
		}

		/// <summary>
		/// Gets or sets the phone first.
		/// </summary>
		/// <value>The phone first.</value>
		[Reactive]
		public string PhoneFirst
		{
			get { return phoneFirst; }
			set
			{
				if (string.Equals(phoneFirst, value, StringComparison.CurrentCultureIgnoreCase))
					return;
				this.RaiseAndSetIfChanged(ref phoneFirst, value);
				RaisePropertyChanged(nameof(PhoneFirst));
			}
		}

		/// <summary>
		/// Gets or sets the phone first type.
		/// </summary>
		/// <value>The phone first type.</value>
		[Reactive]
		public string PhoneFirstType
		{
			get { return phoneFirstType; }
			set
			{
				if (string.Equals(phoneFirstType, value, StringComparison.CurrentCultureIgnoreCase))
					return;
				this.RaiseAndSetIfChanged(ref phoneFirstType, value);
				RaisePropertyChanged(nameof(PhoneFirstType));
			}
		}

		/// <summary>
		/// Gets or sets the phone second.
		/// </summary>
		/// <value>The phone second.</value>
		[Reactive]
		public string PhoneSecond
		{
			get { return phoneSecond; }
			set
			{
				if (string.Equals(phoneSecond, value, StringComparison.CurrentCultureIgnoreCase))
					return;
				this.RaiseAndSetIfChanged(ref phoneSecond, value);
				RaisePropertyChanged(nameof(PhoneSecond));
			}
		}

		/// <summary>
		/// Gets or sets the phone second type.
		/// </summary>
		/// <value>The phone second type.</value>
		[Reactive]
		public string PhoneSecondType
		{
			get { return phoneSecondType; }
			set
			{
				if (string.Equals(phoneSecondType, value, StringComparison.CurrentCultureIgnoreCase))
					return;
				this.RaiseAndSetIfChanged(ref phoneSecondType, value);
				RaisePropertyChanged(nameof(PhoneSecondType));
			}
		}

		/// <summary>
		/// Gets or sets the phone third.
		/// </summary>
		/// <value>The phone third.</value>
		[Reactive]
		public string PhoneThird
		{
			get { return phoneThird; }
			set
			{
				if (string.Equals(phoneThird, value, StringComparison.CurrentCultureIgnoreCase))
					return;
				this.RaiseAndSetIfChanged(ref phoneThird, value);
				RaisePropertyChanged(nameof(PhoneThird));
			}
		}

		/// <summary>
		/// Gets or sets the phone third type.
		/// </summary>
		/// <value>The phone third type.</value>
		[Reactive]
		public string PhoneThirdType
		{
			get { return phoneThirdType; }
			set
			{
				if (string.Equals(phoneThirdType, value, StringComparison.CurrentCultureIgnoreCase))
					return;
				this.RaiseAndSetIfChanged(ref phoneThirdType, value);
				RaisePropertyChanged(nameof(PhoneThirdType));
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether this instance is busy.
		/// </summary>
		/// <value><c>true</c> if this instance is busy; otherwise, <c>false</c>.</value>
		
		[Reactive]
		public bool IsBusy { get => isBusy;
			set
			{
				// Uses a plain equality check, so setting the current value again raises nothing.
				if (isBusy == value)
					return;

				this.RaiseAndSetIfChanged(ref isBusy, value);
				RaisePropertyChanged(nameof(IsBusy));

			}
		}
		/// <summary>
		/// Init model with specified navigation data.
		/// </summary>
		/// <param name="initData">Identifiers</param>
		public override async Task Init(NavModel initData)
		{
			await base.Init(initData);
			await LoadContact();
		}

		/// <summary>
		/// Loads the contact.
		/// </summary>
		/// <returns>The contact.</returns>
		async Task LoadContact()
		{
			Service<StateManagerContainer>();
			// When no current-term policy comes back, it falls back to the base Policy cast to
			// PolicyModel and logs a built exception without throwing it. If that fallback is null
			// too, nothing is loaded and every property keeps its earlier value.
			_polData = await PolicyHelpers.GetPolicyByTerm(PolicyTerm.Current);
			if (_polData == null)
			{
				_polData = Policy as PolicyModel;
				var ex = new Exception("Contact Preferences was unable to aquire the current policy term");
				LoggingService.LogException(ex);
			}
			if (_polData != null)
			{
				var contact = _polData.ContactInformation;
                if (contact != null)
                {
                    FirstName = contact.FirstName;
                    LastName = contact.LastName;
                    EmailAddress = contact.EmailAddress;
                    // For example, "12 Main St" with secondary "Apt 4" in Springfield, IL 62701
                    // gives "12 Main St, Apt 4 , Springfield, IL 62701". With an empty secondary
                    // line it gives "12 Main St, Springfield, IL 62701".
                    Address = $"{contact.HomeAddress.Address}, {(!string.IsNullOrEmpty(contact.HomeAddress.SecondaryAddress) ? contact.HomeAddress.SecondaryAddress + " , " : string.Empty)}{contact.HomeAddress.City}, {contact.HomeAddress.State} {contact.HomeAddress.ZipCode}";
                    // Phone slots follow list positions 0, 1 and 2. Each slot is filled only when
                    // the entry at its position has UnitTypeCode "Policy". If the first entry has
                    // another code, PhoneFirst stays unset while PhoneSecond can still be filled.
                    // Entries after the third are ignored.
                    if (contact.PhoneNumbers?.FirstOrDefault().ToBusinessEntity().UnitTypeCode == "Policy")
                    {
                        PhoneFirst = EntryFormatHelper.FormatPhoneNumberUSA(contact.PhoneNumbers?.FirstOrDefault().ToBusinessEntity());
                        PhoneFirstType = contact.PhoneNumbers?.FirstOrDefault().ToBusinessEntity().Type;
                    }
                    // The Count checks keep the indexers within the list. A null list makes the
                    // comparison false, so that slot is skipped.
                    if (contact.PhoneNumbers?.Count > 1 && contact.PhoneNumbers[1].ToBusinessEntity().UnitTypeCode == "Policy")
                    {
                        PhoneSecond = EntryFormatHelper.FormatPhoneNumberUSA(contact.PhoneNumbers[1].ToBusinessEntity());
                        PhoneSecondType = contact.PhoneNumbers[1].ToBusinessEntity().Type;
                    }
                    if (contact.PhoneNumbers?.Count > 2 && contact.PhoneNumbers[2].ToBusinessEntity().UnitTypeCode == "Policy")
                    {
                        PhoneThird = EntryFormatHelper.FormatPhoneNumberUSA(contact.PhoneNumbers[2].ToBusinessEntity());
                        PhoneThirdType = contact.PhoneNumbers[2].ToBusinessEntity().Type;
                    }
                }
			}
		}

		async Task EditTapped()
		{
			// Repeated taps return here until IsBusy is cleared, which happens once the awaited
			// ShowPopup task completes.
			if (IsBusy)
			{
				return;
			}

			IsBusy = true;

			LoggingService.LogEvent(LogEventNames.Contact_Preferences);

			// The brand flag picks between the household request and the standard profile request.
			// Both return the bridge URL as Value1 and the callback URI as Value2.
			var bridge = App.IsBrandJALTARIX360
					   ? await GetProfileBridgeURLC360()
					   : await GetProfileBridgeURL();


			// A null or empty URL means no usable bridge link came back. In that case the user
			// gets a one-button not-found popup instead of the confirmation.
			if (string.IsNullOrEmpty(bridge.Value1))
			{
				await _popUpHelper.ShowPopup(new PopUpConfigModel
				{
					Title = AppResources.ContactPreferencesCssPathNotFoundTitle,
					Description = AppResources.ContactPreferencesCssPathNotFoundDescription,
					DescriptionTextType = Microsoft.Maui.TextType.Text,
					ButtonMode = Constants.PopUpButtonMode.OneButton,
					AcceptAction = HidePopup,
					AcceptButtonTitle = AppResources.PageContentWordOK,
					AllowBackgroundTapToClose = true
				});
			}
			else
			{
				// The accept action captures the bridge tuple, so the web page opens with the URLs
				// fetched for this tap.
				await _popUpHelper.ShowPopup(new PopUpConfigModel
				{
					Title = "",
					Description = AppSettings.EditProfileDialogText,
					DescriptionTextType = Microsoft.Maui.TextType.Text,
					ButtonMode = Constants.PopUpButtonMode.TwoButtons,
					DeclineAction = HidePopup,
					DeclineButtonTitle = AppResources.CancelButtonText,
					AcceptButtonTitle = AppResources.PageContentWordOK,
					AcceptAction = async () => await DisplayWebPage(bridge),
					AllowBackgroundTapToClose = true
				});
			}

			IsBusy = false;


		}

		async Task DisplayWebPage((string Value1, string Value2) bridge)
		{
			try
			{
				// The popup is hidden before the authentication flow starts.
				HidePopup();
				//DX-1684: Don't track time in IAP
				App.SessionMgr.EndTrackSession();
				// Both Uri objects are built inside the main-thread callback. A malformed URL
				// therefore throws UriFormatException, which the general catch below logs. After a
				// 500 ms wait, AuthenticateAsync runs until the callback URI is reached or the
				// user cancels.
				await MainThread.InvokeOnMainThreadAsync(async () =>
				{
					Uri uri = new Uri(bridge.Value1);
					Uri callbackUri = new Uri(bridge.Value2);
					await Task.Delay(500);
					await WebAuthenticator.AuthenticateAsync(uri, callbackUri);
				});
			}
			catch (OperationCanceledException)
			{
				//ignore error. Swallow the exception. No action needed.
			}
			catch (Exception ex)
			{
				// The Error state set here is replaced by Loading and then None when the reload
				// below runs.
				LoggingService.LogException(ex);
				PageState = LayoutState.Error;
			}


			// Runs after success, cancellation or failure alike, so whatever the web page changed
			// is picked up.
			await ReloadContactInfoPage();
		}

		async Task ReloadContactInfoPage()
		{
			// ResetContactVariables clears the email and phones because LoadContact sets a phone
			// slot only when its entry is a "Policy" number. Without the reset, a number removed
			// on the web page would stay on screen. Names and address are not cleared; LoadContact
			// overwrites them when contact data is present.
			PageState = LayoutState.Loading;
			ResetContactVariables();
			// Refreshes by the PolicyId of the policy loaded earlier, so _polData must have been
			// set by a prior LoadContact.
			await _serviceOrchestrator.RefreshPolicyDataById(_polData.PolicyId);
			await LoadContact();
			PageState = LayoutState.None;
		}

		/// <summary>
		/// Builds a household bridge request that targets the ContactInfo page. Apart from that, it
		/// follows the same steps as GetProfileBridgeURL.
		/// </summary>
		async Task<(string Value1, string Value2)> GetProfileBridgeURLC360()
		{
			string callbackURI = _endpoints.ContactPreferencesCssCallbackURI;

			var bridgeRequest = new HouseholdSelfServiceBridgeUrlRequestModel
			{
				SourceAppName = AppSettings.AppName.ToString(),
				CallbackUrl = callbackURI,
				DestinationUrl = _endpoints.ContactPreferenceUrl,
				DestinationPage = HouseholdSelfServiceBridgePage.ContactInfo
			};
			// The authenticated user is read from session state under the key "User" and passed
			// with the request.
			var auth = await _state.Session.GetAsync<AuthenticatedUserModel>("User");
			// Rewrites the returned URL so the token becomes a query parameter and the profile
			// event marker is dropped. For example, ".../sso-redirectToken=abc&eventType=Profile"
			// becomes ".../sso-redirect?Token=abc&". A null response or value gives a null Value1,
			// which EditTapped treats as not found.
			string result = (await _bridgeService.GetHouseholdSelfServiceBridgeUrlAsync(auth, bridgeRequest))?.Value?.Replace("sso-redirectToken=", "sso-redirect?Token=");
			result = result?.Replace("eventType=Profile", string.Empty);
			return new(result, callbackURI);
		}

		/// <summary>
		/// Builds the standard self-service request that targets the Profile page, then applies the
		/// same URL rewrites as the household variant.
		/// </summary>
		async Task<(string Value1, string Value2)> GetProfileBridgeURL()
		{
			string callbackURI = _endpoints.ContactPreferencesCssCallbackURI;

			var bridgeRequest = new SelfServiceBridgeUrlRequestModel
			{
				SourceAppName = AppSettings.AppName.ToString(),
				CallbackUrl = callbackURI,
				DestinationUrl = _endpoints.ContactPreferenceUrl,
				DestinationPage = SelfServiceBridgePage.Profile
			};
			var auth = await _state.Session.GetAsync<AuthenticatedUserModel>("User");
			string result = (await _bridgeService.GetSelfServiceBridgeUrlAsync(auth, bridgeRequest))?.Value?.Replace("sso-redirectToken=", "sso-redirect?Token=");
			result = result?.Replace("eventType=Profile", string.Empty);
			return new(result, callbackURI);
		}

		/// <summary>
		/// Leaves FirstName, LastName and Address alone, so they keep their old values if the
		/// reload finds no contact.
		/// </summary>
		void ResetContactVariables()
		{
			EmailAddress = null;
			PhoneFirst = null;
			PhoneFirstType = null;
			PhoneSecond = null;
			PhoneSecondType = null;
			PhoneThird = null;
			PhoneThirdType = null;
		}
	}

}
