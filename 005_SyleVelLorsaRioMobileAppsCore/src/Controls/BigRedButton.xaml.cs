/*
 * Shows a prompt panel with title, message, optional sub-message, accept and cancel buttons, and
 * an agent's contact details. Text, commands and agent data arrive through bindable properties
 * whose setters skip equal values before storing. The constructor resolves popup, logging and
 * device helpers from the app's service provider, then sizes the inner view from the screen. A
 * change to the agent data rewrites named template labels, and a phone tap dials that number or
 * copies it to the clipboard with a popup.
 */
using System.Windows.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using SyleVel.LorsaRio.MobileApps.Core.Converters;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using ReactiveUI.Fody.Helpers;
using static SyleVel.LorsaRio.MobileApps.Core.Constants;

namespace SyleVel.LorsaRio.MobileApps.Core.Controls;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BigRedButton : ContentView
{
    private readonly IEssentialsWrapper _essentialsService;
    private readonly IPopUpHelper _popupHelper;
    private readonly ILoggingService _loggingService;

    /// <summary>
    /// MyCommand, OnCallCommand and MyAgentData bind two-way by default, so values the control
    /// assigns can flow back to the bound source.
    /// </summary>
    public static readonly BindableProperty MyCommandProperty = BindableProperty.Create(nameof(MyCommand), typeof(ICommand), typeof(BigRedButton), default(ICommand), BindingMode.TwoWay);
    public static readonly BindableProperty NoThanksCommandProperty = BindableProperty.Create(nameof(NoThanksCommand), typeof(ICommand), typeof(BigRedButton), default(ICommand));
    public static readonly BindableProperty OnCallCommandProperty = BindableProperty.Create(nameof(OnCallCommand), typeof(ICommand), typeof(BigRedButton), default(ICommand), BindingMode.TwoWay);
    /// <summary>
    /// Title, Message, ButtonTitle and CancelButtonTitle default to resource strings, so an unbound
    /// control still shows text.
    /// </summary>
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(BigRedButton), defaultValue: AppResources.BigRedButtonDefaultTitle);
    public static readonly BindableProperty MessageProperty = BindableProperty.Create(nameof(Message), typeof(string), typeof(BigRedButton), defaultValue: AppResources.BigRedButtonDefaultMessage);
    public static readonly BindableProperty SubMessageProperty = BindableProperty.Create(nameof(SubMessage), typeof(string), typeof(BigRedButton));
    public static readonly BindableProperty ButtonTitleProperty = BindableProperty.Create(nameof(ButtonTitle), typeof(string), typeof(BigRedButton), defaultValue: AppResources.BigRedButtonDefaultButtonTitle);
    public static readonly BindableProperty CancelButtonTitleProperty = BindableProperty.Create(nameof(CancelButtonTitle), typeof(string), typeof(BigRedButton), defaultValue: AppResources.BigRedButtonDefaultCancelButtonTitle);
    public static readonly BindableProperty ShowSubMessageProperty = BindableProperty.Create(nameof(CancelButtonTitle), typeof(bool), typeof(BigRedButton), default(bool), propertyChanged: ShowSubMessageIsChanging);
    public static readonly BindableProperty MyAgentDataProperty = BindableProperty.Create(nameof(MyAgentData), typeof(AgentDetailsModel), typeof(MyAgentViewControl), default(AgentDetailsModel), BindingMode.TwoWay, propertyChanging: MyAgentDataPropertyChanging);
    public static readonly BindableProperty AgentChannelVisibilityBRBProperty = BindableProperty.Create(nameof(AgentChannelVisibilityBRB), typeof(bool), typeof(BigRedButton), null);
    public static readonly BindableProperty IsCvPolicyVisibleProperty = BindableProperty.Create(nameof(IsCvPolicyVisible), typeof(bool), typeof(BigRedButton), default(bool));

    /// <summary>
    /// Every wrapper property below follows one pattern: read through GetValue, return early on an
    /// equal value, otherwise store and raise PropertyChanged under the property's own name.
    /// </summary>
    public ICommand MyCommand
    {
        get => (ICommand)GetValue(MyCommandProperty);
        set
        {
            // Equals also returns true when both are null, so assigning null twice stores nothing
            // the second time.
            if (Equals(MyCommand, value))
            {
                return;
            }

            SetValue(MyCommandProperty, value);
            OnPropertyChanged();
        }
    }

    public ICommand NoThanksCommand
    {
        get => (ICommand)GetValue(NoThanksCommandProperty);
        set
        {
            if (Equals(NoThanksCommand, value))
            {
                return;
            }

            SetValue(NoThanksCommandProperty, value);
            OnPropertyChanged();
        }
    }

    public ICommand OnCallCommand
    {
        get => (ICommand)GetValue(OnCallCommandProperty);
        set
        {
            if (Equals(OnCallCommand, value))
            {
                return;
            }

            SetValue(OnCallCommandProperty, value);
            OnPropertyChanged();
        }
    }

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set
        {
            // The string setters compare with the current culture; null equals null here too.
            if (string.Equals(Title, value, StringComparison.CurrentCulture))
            {
                return;
            }

            SetValue(TitleProperty, value);
            OnPropertyChanged();
        }
    }

    public string Message
    {
        get => (string)GetValue(MessageProperty);
        set
        {
            if (string.Equals(Message, value, StringComparison.CurrentCulture))
            {
                return;
            }

            SetValue(MessageProperty, value);
            OnPropertyChanged();
        }
    }

    public string SubMessage
    {
        get => (string)GetValue(SubMessageProperty);
        set
        {
            if (string.Equals(SubMessage, value, StringComparison.CurrentCulture))
            {
                return;
            }

            SetValue(SubMessageProperty, value);
            OnPropertyChanged();
        }
    }

    public string ButtonTitle
    {
        get => (string)GetValue(ButtonTitleProperty);
        set
        {
            if (string.Equals(ButtonTitle, value, StringComparison.CurrentCulture))
            {
                return;
            }

            SetValue(ButtonTitleProperty, value);
            OnPropertyChanged();
        }
    }

    public string CancelButtonTitle
    {
        get => (string)GetValue(CancelButtonTitleProperty);
        set
        {
            if (string.Equals(CancelButtonTitle, value, StringComparison.CurrentCulture))
            {
                return;
            }

            SetValue(CancelButtonTitleProperty, value);
            OnPropertyChanged();
        }
    }

    public bool ShowSubMessage
    {
        get => (bool)GetValue(ShowSubMessageProperty);
        set
        {
            if (ShowSubMessage == value)
            {
                return;
            }

            SetValue(ShowSubMessageProperty, value);
            OnPropertyChanged();
        }
    }

    public AgentDetailsModel MyAgentData
    {
        get => (AgentDetailsModel)GetValue(MyAgentDataProperty);
        set
        {
            if (Equals(MyAgentData, value))
            {
                return;
            }

            SetValue(MyAgentDataProperty, value);
            OnPropertyChanged();
        }
    }

    public bool AgentChannelVisibilityBRB
    {
        get => (bool)GetValue(AgentChannelVisibilityBRBProperty);
        set
        {
            if (AgentChannelVisibilityBRB == value)
            {
                return;
            }

            SetValue(AgentChannelVisibilityBRBProperty, value);
            OnPropertyChanged();
        }
    }

    public bool IsCvPolicyVisible
    {
        get => (bool)GetValue(IsCvPolicyVisibleProperty);
        set
        {
            if (IsCvPolicyVisible == value)
            {
                return;
            }

            SetValue(IsCvPolicyVisibleProperty, value);
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// The Reactive attribute has Fody weave change notification into this auto-property's setter.
    /// </summary>
    [Reactive]
    public AgentDetailsModel AgentDetails { get; set; }

    [Reactive]
    public IAppSettings AppSettings => Maui.App.Settings;

    public BigRedButton()
    {
        // Must run before SetSize, because BigRedButtonCv is created when the XAML loads.
        InitializeComponent();
        // GetService returns null for an unregistered service, and the phone and logging paths
        // call these helpers without null checks.
        _popupHelper = Maui.App.Services.GetService<IPopUpHelper>();
        _loggingService = Maui.App.Services.GetService<ILoggingService>();
        _essentialsService = Maui.App.Services.GetService<IEssentialsWrapper>();
        SetSize();
    }

    private void SetSize()
    {
        // Dividing raw pixels by density gives device-independent units; a 1080 px wide screen at
        // density 3 is 360 units.
        var width = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density;
        var height = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density;

        // The view asks for a quarter of the screen width and half its height; with 360 by 780
        // units that is 90 by 390.
        BigRedButtonCv.WidthRequest = width / 4;
        BigRedButtonCv.HeightRequest = height / 2;
    }

    private static void ShowSubMessageIsChanging(BindableObject bindable, object oldValue, object newValue)
    {
        var newBoolValue = (bool)newValue;
        var myBigRedButton = (BigRedButton)bindable;
    }

    private static void MyAgentDataPropertyChanging(BindableObject bindable, object oldValue, object newValue)
    {
        // This runs while the value is changing, so MyAgentData still returns the old object; the
        // code reads only newValue.
        var newAgentData = (AgentDetailsModel)newValue;
        var oldAgentData = (AgentDetailsModel)oldValue;

        // The object cast forces a reference comparison, bypassing any equality operator on
        // AgentDetailsModel, so reassigning the same instance leaves the labels alone.
        if ((object)oldAgentData == newAgentData)
        {
            return;
        }

        var myBigRedButton = (BigRedButton)bindable;

        // Requires the applied template to contain labels named AgentName, Address, Email,
        // PhoneNumber and FaxNumber.
        var AgentNameLbl = (Label)myBigRedButton.GetTemplateChild("AgentName");
        // A null model or empty name clears the label, so replacing the agent with null blanks
        // every field except Email on non-JALTARIX brands.
        AgentNameLbl.Text = string.IsNullOrEmpty(newAgentData?.Name) ? string.Empty : newAgentData.Name;
        var AddressLbl = (Label)myBigRedButton.GetTemplateChild("Address");
        // FullAddress is trimmed after the prefix is added, so " 12 Main St " becomes "Address: 12
        // Main St".
        AddressLbl.Text = string.IsNullOrEmpty(newAgentData?.Address?.FullAddress) ? string.Empty : "Address: " + newAgentData.Address.FullAddress.Trim();
        var EmailLbl = (Label)myBigRedButton.GetTemplateChild("Email");
        // Only the JALTARIX brand adds the "Email: " prefix. Other brands show "N/A" when the
        // email is missing, while the other fields are left blank.
        EmailLbl.Text = Maui.App.IsBrandJALTARIX
            ? string.IsNullOrEmpty(newAgentData?.EmailAddress) ? string.Empty : "Email: " + newAgentData.EmailAddress
            : string.IsNullOrEmpty(newAgentData?.EmailAddress) ? "N/A" : newAgentData.EmailAddress;
        var PhoneNumberLbl = (Label)myBigRedButton.GetTemplateChild("PhoneNumber");
        // Phone and fax follow the same rule: prefixed when present, blank otherwise; "555 0100"
        // shows as "Phone: 555 0100".
        PhoneNumberLbl.Text = string.IsNullOrEmpty(newAgentData?.PhoneNumber) ? string.Empty : "Phone: " + newAgentData.PhoneNumber;
        var FaxNumberLbl = (Label)myBigRedButton.GetTemplateChild("FaxNumber");
        FaxNumberLbl.Text = string.IsNullOrEmpty(newAgentData?.FaxNumber) ? string.Empty : "Fax: " + newAgentData.FaxNumber;
    }

    /// <summary>
    /// Async void event handler: an exception escaping it could not be awaited by the caller, so
    /// everything after the guard is caught and logged.
    /// </summary>
    public async void PhoneTapped(object sender, EventArgs e)
    {
        // No agent or no phone number means the tap does nothing at all.
        if (string.IsNullOrEmpty(MyAgentData?.PhoneNumber))
        {
            return;
        }

        try
        {
            await CompleteCall();
        }
        catch (Exception ex)
        {
            _loggingService.LogException(ex, null, true);
        }
    }

    private async Task CompleteCall()
    {
        // PlacePhoneCall reports by its result whether dialing started; only false leads to the
        // fallback below.
        var dialed = _essentialsService.PlacePhoneCall(MyAgentData.PhoneNumber);

        if (!dialed)
        {
            // The number is copied before the popup appears, so it is already on the clipboard
            // when the user reads the message.
            await _essentialsService.SendToClipboard(MyAgentData.PhoneNumber);

            // One-button popup whose accept action and background tap both close it; nothing else
            // runs on close.
            await _popupHelper.ShowPopup(new PopUpConfigModel
            {
                Title = AppResources.PageContentWordsNumberSentToClipboard,
                Description = AppResources.PageContentWordsCannotDialPhone,
                DescriptionTextType = TextType.Text,
                ButtonMode = PopUpButtonMode.OneButton,
                AcceptAction = () => { _popupHelper.HidePopup(); },
                AcceptButtonTitle = AppResources.PageContentWordClose,
                AllowBackgroundTapToClose = true
            });
        }
    }

    public void InvokeCancelCommand(object sender, TappedEventArgs e)
    {
        // Runs the bound cancel command with a null parameter; with no command bound the tap has
        // no effect.
        NoThanksCommand?.Execute(null);
    }
}
