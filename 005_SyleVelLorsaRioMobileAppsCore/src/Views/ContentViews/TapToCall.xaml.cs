/*
 * Implements a reusable tap-to-call panel that shows a title, message, phone number and optional
 * footer. A tap dials through the essentials wrapper, and if dialing fails it copies the number to
 * the clipboard and shows a popup. Bindable properties let the host page set texts, styling, a
 * firm ID and two outer commands. Most of these push their change straight onto named labels from
 * a propertyChanging handler, which runs before the new value is stored. The constructor wires
 * CallUsTapped and RequestServiceCommand to PlaceCall and RequestService. PlaceCall and
 * CompleteCall share the servicePhone field, which starts as the settings number and is replaced
 * when ServicePhone receives a non-empty value.
 */
using System.Windows.Input;
using CommunityToolkit.Maui.Extensions;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels;
using SyleVel.LorsaRio.MobileApps.Core.Resources;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;

public partial class TapToCallContentView
{
    /// <summary>
    /// Read from the app-wide settings on each access rather than cached.
    /// </summary>
    private IAppSettings AppSettings => Maui.App.Settings;
    public readonly IEssentialsWrapper _essentialsService;
    public readonly IPopUpHelper _popupHelper;
    /// <summary>
    /// This is the number that is actually dialed or copied. Only ServicePhoneTextIsChanging
    /// overwrites it, so an empty ServicePhone keeps the settings number.
    /// </summary>
    string servicePhone = Maui.App.Settings.CustomerServicePhone;
    
    public TapToCallContentView()
	{
		// Must run first, because the steps below write to lblMessage, which exists only once the
		// XAML is loaded.
		InitializeComponent();

        // Message normally still holds its empty default here, so the default contact text is
        // shown. A later non-empty Message replaces it through TextIsChanging.
        if (string.IsNullOrWhiteSpace(Message))
        {
            lblMessage.Text = AppSettings.DefaultContactAgentMessageText;
        }
        else
            lblMessage.Text = Message;
        
        // Both services must be registered, because PlaceCall and CompleteCall call them without
        // checking for null.
        _essentialsService = Maui.App.Services.GetService<IEssentialsWrapper>();
        _popupHelper = Maui.App.Services.GetService<IPopUpHelper>();

        // The async lambda becomes an async void action inside Command, so Execute returns at once
        // while the call flow continues.
        CallUsTapped = new Command(async () =>
        {
            await PlaceCall();
        });
        
        RequestServiceCommand =  new Command(async () =>
        {
            await RequestService();
        });
    }
    
    public Command CallUsTapped
    {
        get => field;
        set
        {
            // PropertyChanged is raised only when a different command instance is assigned, so
            // reassigning the same one triggers no refresh.
            if (Equals(field, value))
                return;
            field = value;
            OnPropertyChanged();
        }
    }
    
    public Command RequestServiceCommand
    {
        get => field;
        set
        {
            if (Equals(field, value))
                return;
            field = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// With ShowConfirmationDialog false, a tap goes straight to CompleteCall. With it true, the
    /// first dial is tried here, and only a failure opens the two-button popup, whose Call button
    /// retries through CompleteCall.
    /// </summary>
    async Task PlaceCall()
    {
        // Runs the host's command first on every tap, even when dialing later fails. It passes a
        // null parameter and does nothing when no command is bound.
        CompleteCallCommand?.Execute(null);
        if (ShowConfirmationDialog)
        {
            if (!_essentialsService.PlacePhoneCall(servicePhone))
            {
                await _popupHelper.ShowPopup(new PopUpConfigModel
                {
                    Title =  AppResources.PageContentWordsNumberSentToClipboard,
                    Description = AppResources.PageContentWordsCannotDialPhone,
                    DescriptionTextType = TextType.Text,
                    ButtonMode = Constants.PopUpButtonMode.TwoButtons,
                    DeclineAction = () =>
                    {
                        _popupHelper.HidePopup();
                    },
                    DeclineButtonTitle = AppResources.CancelButtonText,
                    AcceptButtonTitle = AppResources.PageContentWordCall,
                    AcceptAction = async () =>
                    {
                        // The confirmation popup is hidden before the retry starts, so any
                        // fallback popup from CompleteCall comes after it.
                        _popupHelper.HidePopup();
                        await CompleteCall();
                    },
                    AllowBackgroundTapToClose = true
                });
            }
        }
        else
        {
            await CompleteCall();
        }
        
    }
    
    async Task RequestService()
    {
      // Forwards to the host-supplied command with a null parameter. Nothing happens when none is
      // bound.
      OnRequestServiceCommand?.Execute(null);  
    }

    async Task CompleteCall()
    {
        // A true result from the wrapper ends the method with no popup. A false result leads to
        // the clipboard fallback below.
        if (!_essentialsService.PlacePhoneCall(servicePhone))
        {
            // The clipboard write is awaited before the popup, so the number is already copied
            // when the message appears.
            await _essentialsService.SendToClipboard(servicePhone);
            await _popupHelper.ShowPopup(new PopUpConfigModel
            {
                Title = AppResources.PageContentWordsNumberSentToClipboard,
                Description = AppResources.PageContentWordsCannotDialPhone,
                
                DescriptionTextType = TextType.Text,
                ButtonMode = Constants.PopUpButtonMode.OneButton,
                AcceptAction = () =>
                {
                    _popupHelper.HidePopup();
                },
                AcceptButtonTitle = AppResources.PageContentWordClose,
                AllowBackgroundTapToClose = true
            });
        }
    }

    /// <summary>
    /// No default is given, so the command stays null until the host binds one, and PlaceCall then
    /// skips it.
    /// </summary>
    public static readonly BindableProperty CompleteCallCommandProperty =
        BindableProperty.Create(nameof(CompleteCallCommand), typeof(ICommand), typeof(TapToCallContentView));

    public ICommand CompleteCallCommand
    {
        get { return (ICommand)GetValue(CompleteCallCommandProperty); }
        set
        {
            // Bindings call SetValue directly and bypass this setter, so the equality guard only
            // applies to code that assigns the property in C#.
            if (Equals(CompleteCallCommand, value))
                return;
            SetValue(CompleteCallCommandProperty, value);
            OnPropertyChanged();
        }
    }
    
    public static readonly BindableProperty OnRequestServiceCommandProperty =
        BindableProperty.Create(nameof(OnRequestServiceCommand), typeof(ICommand), typeof(TapToCallContentView));

    public ICommand OnRequestServiceCommand
    {
        get { return (ICommand)GetValue(OnRequestServiceCommandProperty); }
        set
        {
            if (Equals(OnRequestServiceCommand, value))
                return;
            SetValue(OnRequestServiceCommandProperty, value);
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Defaults to false, so the labels keep their XAML alignment until a host sets the property.
    /// </summary>
    public static readonly BindableProperty CenterControlProperty = BindableProperty.Create(
        nameof(CenterControl),
        typeof(bool),
        typeof(TapToCallContentView),
        false,
        BindingMode.OneWay, propertyChanging:HandleCenterControl);

    private static void HandleCenterControl (BindableObject bindable, object oldValue, object newValue)
    {
        var control = (TapToCallContentView)bindable;
        var value = (bool)newValue;
        // True centers the message, phone and footer labels, and false aligns them to the start.
        // lblTitle is never changed here.
        control.lblMessage.HorizontalTextAlignment = value ? TextAlignment.Center : TextAlignment.Start;
        control.lblPhone.HorizontalTextAlignment = value ? TextAlignment.Center : TextAlignment.Start;
        control.lblFooterMessage.HorizontalTextAlignment = value ? TextAlignment.Center : TextAlignment.Start;
    }
    
    public bool CenterControl
    {
        get => (bool)GetValue(CenterControlProperty);
        set
        {
            if (CenterControl == value)
                return;
            SetValue(CenterControlProperty, value);
            OnPropertyChanged();
        }
    }

    public static readonly BindableProperty DisplayARSProperty = BindableProperty.Create(
        nameof(DisplayARS),
        typeof(bool),
        typeof(TapToCallContentView),
        false,
        BindingMode.OneWay, propertyChanging:HandleARSControl);

    private static void HandleARSControl (BindableObject bindable, object oldValue, object newValue)
    {
        var control = (TapToCallContentView)bindable;
        var value = (bool)newValue;
        // True hides the title, message and phone labels and shows BtnARS. False reverses this.
        // The footer label is left as it is.
        control.lblTitle.IsVisible = !value;
        control.lblMessage.IsVisible = !value;
        control.lblPhone.IsVisible = !value;
        control.BtnARS.IsVisible = value;
    }
    
    public bool DisplayARS
    {
        get => (bool)GetValue(DisplayARSProperty);
        set
        {
            if (DisplayARS == value)
                return;
            SetValue(DisplayARSProperty, value);
            OnPropertyChanged();
        }
    }
    
    public static readonly BindableProperty FontAttributeProperty = BindableProperty.Create(
        nameof(FontAttributes),
        typeof(FontAttributes),
        typeof(TapToCallContentView),
        FontAttributes.None,
        BindingMode.OneWay, propertyChanging:HandleFontAttributeControl);

    private static void HandleFontAttributeControl (BindableObject bindable, object oldValue, object newValue)
    {
        var control = (TapToCallContentView)bindable;
        var value = (FontAttributes)newValue;
        // One value is applied to the three text labels, while the title keeps its own attributes.
        control.lblMessage.FontAttributes = value;
        control.lblPhone.FontAttributes = value;
        control.lblFooterMessage.FontAttributes = value;
    }
    
    public FontAttributes FontAttribute
    {
        get => (FontAttributes)GetValue(FontAttributeProperty);
        set
        {
            if (FontAttribute == value)
                return;
            SetValue(FontAttributeProperty, value);
            OnPropertyChanged();
        }
    }
    
    public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(
        nameof(FontFamily),
        typeof(string),
        typeof(TapToCallContentView),
        string.Empty,
        BindingMode.OneWay, propertyChanging:HandleFontFamilyControl);

    private static void HandleFontFamilyControl (BindableObject bindable, object oldValue, object newValue)
    {
        var control = (TapToCallContentView)bindable;
        var value = (string)newValue;

        // Null or empty values are ignored, so going from "Bold" back to "" keeps "Bold" on all
        // three labels.
        if (string.IsNullOrEmpty(value))
            return;

        control.lblMessage.FontFamily = value;
        control.lblPhone.FontFamily = value;
        control.lblFooterMessage.FontFamily = value;
    }
    
    public string FontFamily
    {
        get => (string)GetValue(FontFamilyProperty);
        set
        {
            // The check ignores case, so setting "OpenSans" and then "opensans" through this
            // setter skips the second call.
            if (string.Equals(FontFamily, value, StringComparison.CurrentCultureIgnoreCase))
                return;
            SetValue(FontFamilyProperty, value);
            OnPropertyChanged();
        }
    }
    
    /// <summary>
    /// With the -2 default, ApplyFirmID does not run until a host assigns a different ID.
    /// </summary>
    public static readonly BindableProperty UseFirmIDProperty = BindableProperty.Create(
        nameof(UseFirmID),
        typeof(int),
        typeof(TapToCallContentView),
        -2,
        BindingMode.OneWay, 
        propertyChanging: ApplyFirmID
    );

    /// <summary>
    /// Looks up firm-specific contact text asynchronously. As async void, it lets the property
    /// change finish before the lookup completes. The message label changes only when the awaited
    /// text is non-empty, otherwise the current message stays.
    /// </summary>
    private static async void ApplyFirmID(BindableObject bindable, object oldValue, object newValue)
    {
        int newFirmID = (int)newValue;
        var control = (TapToCallContentView)bindable;

        string newMessageText = await control.AppSettings.ContactAgentMessageText(newFirmID);

        if (!string.IsNullOrEmpty(newMessageText))
        {
            control.lblMessage.Text = newMessageText;
        }
    }

    public int UseFirmID
    {
        get { return (int)GetValue(UseFirmIDProperty); }
        set { if (UseFirmID == value)
                return;
            SetValue(UseFirmIDProperty, value);
            OnPropertyChanged();
        }
    }
    
    /// <summary>
    /// Has no change handler and is read only when PlaceCall runs, so a change takes effect on the
    /// next tap.
    /// </summary>
    public static readonly BindableProperty ShowConfirmationDialogProperty = BindableProperty.Create(
        nameof(ShowConfirmationDialog), 
        typeof(bool), 
        typeof(TapToCallContentView), 
        false,
        BindingMode.OneWay);

    public bool ShowConfirmationDialog
    {
        get => (bool)GetValue(ShowConfirmationDialogProperty);
        set
        {
            if (ShowConfirmationDialog == value)
                return;
            SetValue(ShowConfirmationDialogProperty, value);
            OnPropertyChanged();
        }
    }
    
    public static readonly BindableProperty MessageProperty =
        BindableProperty.Create(nameof(Message), typeof(string), typeof(TapToCallContentView), "",
            BindingMode.OneWay, propertyChanging: TextIsChanging);

    private static void TextIsChanging(BindableObject bindable, object oldValue, object newValue)
    {
        var text = (string)newValue;
        // Null, empty and unchanged values return early, so clearing Message leaves the last
        // message, or the default text, on screen.
        if (string.IsNullOrEmpty(text) || (string)oldValue == text)
            return;

        var control = (TapToCallContentView)bindable;

        control.lblMessage.Text = text;
    }

    public string Message
    {
        get => (string)GetValue(MessageProperty);
        set
        {
            // This check ignores case, while TextIsChanging compares exactly. So "Call us" to
            // "CALL US" is skipped when set here, but reaches the label when set through a
            // binding.
            if (string.Equals(Message, value, StringComparison.CurrentCultureIgnoreCase))
                return;
            SetValue(MessageProperty, value);
            OnPropertyChanged();
        }
    }
    
    public static readonly BindableProperty TitleProperty =
        BindableProperty.Create(nameof(Title), typeof(string), typeof(TapToCallContentView), "",
            BindingMode.OneWay, propertyChanging: TitleIsChanging);
    
    private static void TitleIsChanging(BindableObject bindable, object oldValue, object newValue)
    {
        var text = (string)newValue;
        if (string.IsNullOrEmpty(text) || (string)oldValue == text)
            return;

        var control = (TapToCallContentView)bindable;

        // Only the text is set. Visibility of lblTitle is controlled by DisplayARS.
        control.lblTitle.Text = text;
    }
    
    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set
        {
            if (string.Equals(Title, value, StringComparison.CurrentCultureIgnoreCase))
                return;
            SetValue(TitleProperty, value);
            OnPropertyChanged();
        }
    }
    
    public static readonly BindableProperty ServicePhoneProperty =
        BindableProperty.Create(nameof(ServicePhone), typeof(string), typeof(TapToCallContentView), "",
            BindingMode.OneWay, propertyChanging: ServicePhoneTextIsChanging);

    private static void ServicePhoneTextIsChanging(BindableObject bindable, object oldValue, object newValue)
    {
        var text = (string)newValue;
        if (string.IsNullOrEmpty(text) || (string)oldValue == text)
            return;

        var control = (TapToCallContentView)bindable;

        // Updates the dialed number and the displayed LblServicePhone together, so any non-empty
        // value is both shown and used for calls.
        control.servicePhone = text;
        control.LblServicePhone.Text = text;
    }

    public string ServicePhone
    {
        get => (string)GetValue(ServicePhoneProperty);
        set
        {
            // Compares with the servicePhone field rather than the stored property. Assigning the
            // settings number while the property is still "" therefore returns early.
            if (string.Equals(servicePhone, value, StringComparison.CurrentCultureIgnoreCase))
                return;
            SetValue(ServicePhoneProperty, value);
            OnPropertyChanged();
        }
    }
    
    public static readonly BindableProperty MessageFooterProperty =
        BindableProperty.Create(nameof(MessageFooter), typeof(string), typeof(TapToCallContentView), "",
            BindingMode.OneWay, propertyChanging: FooterTextIsChanging);

    private static void FooterTextIsChanging(BindableObject bindable, object oldValue, object newValue)
    {
        var text = (string)newValue;
        if (string.IsNullOrEmpty(text) || (string)oldValue == text)
            return;

        var control = (TapToCallContentView)bindable;

        control.lblFooterMessage.Text = text;

        // The footer becomes visible on its first non-empty text. Clearing it later returns early,
        // so it stays visible with its previous text.
        control.lblFooterMessage.IsVisible = true;
    }
    
     public string MessageFooter
    {
        get => (string)GetValue(MessageFooterProperty);
        set
        {
            if (string.Equals(MessageFooter, value, StringComparison.CurrentCultureIgnoreCase))
                return;
            SetValue(MessageFooterProperty, value);
            OnPropertyChanged();
        }
    }
    
    /// <summary>
    /// Two-way with a false default and no change handler, so it only affects whatever binds to it.
    /// </summary>
    public static readonly BindableProperty ShowTitleProperty =
        BindableProperty.Create(
            nameof(ShowTitle),
            typeof(bool),
            typeof(TapToCallContentView),
            default(bool),
            BindingMode.TwoWay,
            propertyChanging: null,
            defaultValueCreator: null,
            coerceValue: null);

    public bool ShowTitle
    {
        get => (bool)GetValue(ShowTitleProperty);
        set
        {
            if (ShowTitle == value)
                return;
            SetValue(ShowTitleProperty, value);
            OnPropertyChanged();
        }
    }
}
