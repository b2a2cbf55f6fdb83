/*
 * Shows an agent's contact details and lets the user phone the agent, phone customer service or
 * open the agent's address in a map app. Each bindable property has a static changing callback.
 * The MyAgentData callback fills the labels, with formatting that depends on the brand. The
 * AllowTapToCall callback copies its value into _allowTapToCall, and that field decides whether
 * the customer service command dials. The map handler geocodes the address label text, so it
 * depends on what the data callback wrote there.
 */
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels;

namespace SyleVel.LorsaRio.MobileApps.Core.Controls;


public partial class MyAgentViewControl : ContentView
{
    /// <summary>
    /// Resolved from App.Services once per instance in the constructor. The call and map handlers
    /// use these services.
    /// </summary>
    public readonly Interfaces.IEssentialsWrapper _essentialsService;
    public readonly Interfaces.IPopUpHelper _popupHelper;
    public readonly Interfaces.ILoggingService LoggingService;
    Command? callCustormerServiceCommand;
    /// <summary>
    /// Holds the same value as AllowTapToCall. The changing callback sets it before the bindable
    /// value is stored, and CallAsync and the setter read it.
    /// </summary>
    bool _allowTapToCall;
    public MyAgentViewControl()
    {
        InitializeComponent();

        _essentialsService = App.Services.GetService<Interfaces.IEssentialsWrapper>()!;
        // The command delegates to CallAsync, which only dials when _allowTapToCall is true.
        CallCustormerServiceCommand = new Command(async () =>
        {
            await CallAsync();
        });

        _popupHelper = App.Services.GetService<Interfaces.IPopUpHelper>()!;
        LoggingService = App.Services.GetService<Interfaces.ILoggingService>()!;
    }
    public Command? CallCustormerServiceCommand
    {
        get => callCustormerServiceCommand;
        set
        {
            // Returns early when the command is the same, so PropertyChanged is not raised.
            if (object.Equals(callCustormerServiceCommand, value))
                return;

            callCustormerServiceCommand = value;
            OnPropertyChanged();
        }
    }
    /// <summary>
    /// The eighth argument is the propertyChanging callback, so the labels are updated before the
    /// new value is stored.
    /// </summary>
    public static readonly BindableProperty MyAgentDataProperty =
            BindableProperty.Create(nameof(MyAgentData), typeof(AgentDetailsModel), typeof(MyAgentViewControl), null, BindingMode.TwoWay, null, null, MyAgentDataPropertyChanging, null, null);

    public static readonly BindableProperty AgentTitleProperty =
            BindableProperty.Create(nameof(AgentTitle), typeof(string), typeof(MyAgentViewControl), string.Empty, BindingMode.TwoWay, null, null, AgentTitlePropertyChanging, null, null);

    public static readonly BindableProperty AllowTapToCallProperty =
            BindableProperty.Create(nameof(AllowTapToCall), typeof(bool), typeof(MyAgentViewControl), false, BindingMode.TwoWay, null, null, AllowTapToCallPropertyChanging, null, null);
    public AgentDetailsModel? MyAgentData
    {

        get => (AgentDetailsModel?)GetValue(MyAgentDataProperty);

        set
        {
            // Bindings write through SetValue and skip this check, but the changing callback still
            // runs for them.
            if (object.Equals(MyAgentData, value))
                return;

            SetValue(MyAgentDataProperty, value);
            OnPropertyChanged();
        }
    }

    public string AgentTitle
    {

        get => (string)GetValue(AgentTitleProperty);

        set
        {
            // Uses an ordinal comparison, so a title that differs only in case is treated as a
            // change.
            if (string.Equals(AgentTitle, value, StringComparison.Ordinal))
                return;

            SetValue(AgentTitleProperty, value);
            OnPropertyChanged();
        }
    }
    private static void AgentTitlePropertyChanging(BindableObject bindable, object oldValue, object newValue)
    {
        var newAgentTitle = (string)newValue;
        // A null or empty title leaves lblTitle as it was, including its visibility.
        if (string.IsNullOrEmpty(newAgentTitle))
            return;

        var agentInfo = (MyAgentViewControl)bindable;
        agentInfo.lblTitle.IsVisible = true;
        agentInfo.lblTitle.Text = newAgentTitle;
    }

    private static void MyAgentDataPropertyChanging(BindableObject bindable, object oldValue, object newValue)
    {
        var newValueAgent = (AgentDetailsModel?)newValue;

        // The parameter is typed object, so this is a reference comparison. A different instance
        // with the same content still refreshes the labels.
        if (oldValue == newValueAgent)
            return;

        var agentInfo = (MyAgentViewControl)bindable;
        // A null model or a missing name gives an empty label.
        agentInfo.lblAgentName.Text = string.IsNullOrEmpty(newValueAgent?.Name) ? string.Empty : newValueAgent.Name;

        // JALTARIX shows "Email: x" or nothing; other brands show the bare address or "N/A".
        agentInfo.lblAgentEmail.Text = App.IsBrandJALTARIX ? (string.IsNullOrEmpty(newValueAgent?.EmailAddress) ? string.Empty : $"Email: {newValueAgent.EmailAddress}") : (string.IsNullOrEmpty(newValueAgent?.EmailAddress) ? "N/A" : newValueAgent.EmailAddress);
        agentInfo.lblAgentPhone.Text = string.IsNullOrEmpty(newValueAgent?.PhoneNumber) ? string.Empty : newValueAgent.PhoneNumber;
        agentInfo.lblAgentFax.Text = string.IsNullOrEmpty(newValueAgent?.FaxNumber) ? string.Empty : newValueAgent.FaxNumber;

        var addressLabel = string.Empty;
        // The street address becomes empty when missing. The mailing address stays null, which the
        // string checks below treat the same as empty.
        var streetAddress = newValueAgent?.Address?.FullAddress?.Trim() ?? string.Empty;
        var mailingAddress = newValueAgent?.MailingAddress?.FullAddress?.Trim();

        var isStreetAddressExist = !string.IsNullOrEmpty(streetAddress);
        var isMailingAddressExits = !string.IsNullOrEmpty(mailingAddress);

        // Both addresses must exist and differ by ordinal comparison after trimming, and the
        // mailing address must be longer than two characters. For example, street "1 Main St" and
        // mailing "PO Box 5" qualify.
        var isMailingAddressDifferent = isStreetAddressExist && isMailingAddressExits && !streetAddress!.Equals(mailingAddress)
            && mailingAddress!.Length > 2; //Filtering the mailing address - FE HOTFIX - this is not a localtion indoicator for ' , '

        // For BelmeTo a different mailing address is never shown, and the street text gets no
        // prefix.
        if (!App.IsBrandBelmeTo && isMailingAddressDifferent)
        {
            agentInfo.lblMailingAddress.IsVisible = true;
            agentInfo.lblMailingAddress.Text = $"Mailing Address: {mailingAddress}";
            addressLabel = "Street Address: ";
        }
        else
        {
            agentInfo.lblMailingAddress.IsVisible = false;
        }

        // With no separate mailing address, addressLabel is still empty, so the plain street text
        // is shown.
        agentInfo.lblAgentAddress.Text = addressLabel + streetAddress;

        // For brand JALTARIX, we need to display the Agent Address and Phone number in a different format

        if (App.IsBrandJALTARIX)
        {
            if (string.IsNullOrEmpty(addressLabel))
            {
                addressLabel = "Address: ";
            }
            // Rewrites the address so JALTARIX always gets a prefix: "Address: " when there is no
            // separate mailing address, otherwise "Street Address: ".
            agentInfo.lblAgentAddress.Text = addressLabel + streetAddress;
            // Both values are cast to Color below, so these resource keys must hold Color values.
            Application.Current!.Resources.TryGetValue("JALTARIX_DarkGrayishBlue", out var phoneLabelColor);
            Application.Current!.Resources.TryGetValue("JALTARIX_Red", out var phoneTextColor);

            // The number span reuses lblAgentPhone.Text, which was set above. The label shows
            // FormattedText in place of its plain Text.
            var boldPhoneText = new FormattedString();
            boldPhoneText.Spans.Add(new Span
            {
                Text = "Phone: ",
                TextColor = (Color)phoneLabelColor!,
                FontSize = 16
            });
            boldPhoneText.Spans.Add(new Span
            {
                Text = agentInfo.lblAgentPhone.Text,
                TextColor = (Color)phoneTextColor!
            });
            // Apply formar text to the label
            agentInfo.lblAgentPhone.FormattedText = boldPhoneText;


            // Clear FAX Number until filtered out in the API
            agentInfo.lblAgentFax.Text = string.Empty;


        }

             
    }

    public bool AllowTapToCall
    {
        get => (bool)GetValue(AllowTapToCallProperty);
        set
        {
            // Compares against the field kept in step by AllowTapToCallPropertyChanging, not
            // against GetValue.
            if (_allowTapToCall == value)
                return;

            SetValue(AllowTapToCallProperty, value);
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// This is an async void event handler, so failures from CompleteCall are logged here. If they
    /// were not caught, they would escape to the synchronization context. A missing agent phone
    /// number means nothing happens.
    /// </summary>
    public async void TapGestureRecognizer_Tapped(object? sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(MyAgentData?.PhoneNumber))
            return;
        //else proceed to Call
        try
        {
            await CompleteCall();
        }
        catch (Exception ex)
        {
            LoggingService.LogException(ex);
        }
    }

    private async Task CompleteCall()
    {
        // When PlacePhoneCall returns false, the number is copied to the clipboard and a
        // one-button popup explains that. Tapping the button or the background closes it.
        if (!_essentialsService.PlacePhoneCall(MyAgentData!.PhoneNumber!))
        {
            await _essentialsService.SendToClipboard(MyAgentData.PhoneNumber!);
            await _popupHelper.ShowPopup(new PopUpConfigModel
            {
                Title = AppResources.PageContentWordsNumberSentToClipboard,
                Description = AppResources.PageContentWordsCannotDialPhone,
                DescriptionTextType = Microsoft.Maui.TextType.Text,
                ButtonMode = Constants.PopUpButtonMode.OneButton,
                AcceptAction = () => { _popupHelper.HidePopup(); },
                AcceptButtonTitle = AppResources.PageContentWordClose,
                AllowBackgroundTapToClose = true
            });
        }
    }

    private static void AllowTapToCallPropertyChanging(BindableObject bindable, object oldValue, object newValue)
    {
        var newBoolValue = (bool)newValue;

        // A callback that carries the same value leaves the field unchanged.
        if ((bool)oldValue == newBoolValue)
            return;

        var agent = (MyAgentViewControl)bindable;

        agent._allowTapToCall = (bool)newValue;
    }

    /// <summary>
    /// Dials the configured customer service number, not the agent's number. It ignores the result
    /// of PlacePhoneCall and returns a completed task, so it shows no fallback.
    /// </summary>
    private Task CallAsync()
    {
        if (_allowTapToCall)
        {
            _essentialsService.PlacePhoneCall(App.Settings.CustomerServicePhone!);
        }

        return Task.CompletedTask;
    }

    public async void ExecuteMapAndDirectionsCommand(object sender, EventArgs e)
    {
        try
        {
            MapLaunchOptions navigationOptions = new MapLaunchOptions
            {
                NavigationMode = NavigationMode.None,
                Name = lblAgentName.Text
            };
            // Geocodes the text currently in lblAgentAddress, including any "Street Address: " or
            // "Address: " prefix added by the data callback.
            IEnumerable<Microsoft.Maui.Devices.Sensors.Location> mapLocations = await Geocoding.GetLocationsAsync(lblAgentAddress.Text);

            // When geocoding gives no results, no map opens and no message is shown.
            if (mapLocations != null && mapLocations.Any())
            {
                var locationResult = mapLocations.FirstOrDefault();

                if (locationResult != null)
                {
                    Console.WriteLine($"Latitude: {locationResult.Latitude}, Longitude: {locationResult.Longitude}");
                    // Only the first location is used. NavigationMode.None opens the map at that
                    // point without starting directions, and the agent name labels the pin.
                    await Microsoft.Maui.ApplicationModel.Map.OpenAsync(locationResult.Latitude, locationResult.Longitude, navigationOptions);
                }
            }
        }
        catch (FeatureNotSupportedException ex)
        {
            // Raised when geocoding or map launching is not available on the device. It is logged
            // the same way as any other exception.
            LoggingService.LogException(ex);
        }
        catch (Exception ex)
        {
            LoggingService.LogException(ex);
        }
    }
}
