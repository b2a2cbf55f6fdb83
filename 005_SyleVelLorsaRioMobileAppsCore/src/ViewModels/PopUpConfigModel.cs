using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Microsoft.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Schedule;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels;

/// <summary>
/// Holds one popup's settings and raises PropertyChanged on every real change, so a bound view
/// updates when a caller edits the model after the popup is shown.
/// </summary>
public class PopUpConfigModel : INotifyPropertyChanged
{
    /// <summary>
    /// Title and ImageSource start as null despite their non-nullable types, so callers must set
    /// both before the popup is displayed.
    /// </summary>
    private string _title = null!;
    private string? _description;
    private string _imageSource = null!;
    private string? _acceptButtonTitle;
    private string? _declineButtonTitle;
    private TextType _descriptionTextType;
    private bool _allowBackgroundTapToClose;
    private bool _useIDCardErrorMessage;
    private Action? _acceptAction;
    private Action? _declineAction;
    private Action? _closeButtonAction;
    private Action? _dialAction;
    private List<ScheduledInstallmentModel>? _scheduledInstallmentItems;
    private Constants.PopUpButtonMode _buttonMode;

    public event PropertyChangedEventHandler? PropertyChanged;

    /// The title of the popup.
    public string Title
    {
        get => _title;
        set
        {
            // Ordinal comparison means a change in letter case alone still counts as a change and
            // notifies, while assigning the identical string raises nothing.
            if (string.Equals(_title, value, StringComparison.Ordinal))
            {
                return;
            }
            _title = value;
            OnPropertyChanged();
        }
    }

    /// The description is text that will be displayed inside the popup.
    public string? Description
    {
        get => _description;
        set
        {
            if (string.Equals(_description, value, StringComparison.Ordinal))
            {
                return;
            }
            _description = value;
            OnPropertyChanged();
        }
    }

    /// The source of the image being displayed in the popup.
    /// Can be a URL to a remote image or the name of an included Media / Images resource.
    public string ImageSource
    {
        get => _imageSource;
        set
        {
            if (string.Equals(_imageSource, value, StringComparison.Ordinal))
            {
                return;
            }
            _imageSource = value;
            OnPropertyChanged();
        }
    }

    /// Configures the title that appears on the Accept Button.
    public string? AcceptButtonTitle
    {
        get => _acceptButtonTitle;
        set
        {
            if (string.Equals(_acceptButtonTitle, value, StringComparison.Ordinal))
            {
                return;
            }
            _acceptButtonTitle = value;
            OnPropertyChanged();
        }
    }

    /// Configures the title that appears on the Decline Button.
    public string? DeclineButtonTitle
    {
        get => _declineButtonTitle;
        set
        {
            if (string.Equals(_declineButtonTitle, value, StringComparison.Ordinal))
            {
                return;
            }
            _declineButtonTitle = value;
            OnPropertyChanged();
        }
    }

    /// Configures the type of text that appears in the description label.
    public TextType DescriptionTextType
    {
        get => _descriptionTextType;
        set
        {
            if (_descriptionTextType == value)
            {
                return;
            }
            _descriptionTextType = value;
            OnPropertyChanged();
        }
    }

    /// Configures the behavior that allows the user to tap on the background of the popup to dismiss it.
    public bool AllowBackgroundTapToClose
    {
        get => _allowBackgroundTapToClose;
        set
        {
            if (_allowBackgroundTapToClose == value)
            {
                return;
            }
            _allowBackgroundTapToClose = value;
            OnPropertyChanged();
        }
    }

    /// Configures the Styling, specifically for the image as well as the phone number label.
    public bool UseIDCardErrorMessage
    {
        get => _useIDCardErrorMessage;
        set
        {
            if (_useIDCardErrorMessage == value)
            {
                return;
            }
            _useIDCardErrorMessage = value;
            OnPropertyChanged();
        }
    }

    /// The action that will be executed when the user taps the Accept Button.
    public Action? AcceptAction
    {
        get => _acceptAction;
        set
        {
            // Delegate equality compares target and method, so assigning a new lambda always
            // notifies, but reassigning the same delegate instance does not.
            if (Equals(_acceptAction, value))
            {
                return;
            }
            _acceptAction = value;
            OnPropertyChanged();
        }
    }

    /// The behavior the users gets when the press the Decline Button
    public Action? DeclineAction
    {
        get => _declineAction;
        set
        {
            if (Equals(_declineAction, value))
            {
                return;
            }
            _declineAction = value;
            OnPropertyChanged();
        }
    }

    /// We allow the X to be configured, but it is still part of each popup
    public Action? CloseButtonAction
    {
        get => _closeButtonAction;
        set
        {
            if (Equals(_closeButtonAction, value))
            {
                return;
            }
            _closeButtonAction = value;
            OnPropertyChanged();
        }
    }

    /// The behavior the users gets when the press the phone number.
    public Action? DialAction
    {
        get => _dialAction;
        set
        {
            if (Equals(_dialAction, value))
            {
                return;
            }
            _dialAction = value;
            OnPropertyChanged();
        }
    }

    /// The Scheduled Installment items that will be displayed as a column in the popup.
    public List<ScheduledInstallmentModel>? ScheduledInstallmentItems
    {
        get => _scheduledInstallmentItems;
        set
        {
            // This compares list references, not contents, so adding or removing items in the
            // existing list raises no notification; assign a new list to refresh the view.
            if (Equals(_scheduledInstallmentItems, value))
            {
                return;
            }
            _scheduledInstallmentItems = value;
            OnPropertyChanged();
        }
    }

    /// Configures which buttons are displayed on the popup.
    public Constants.PopUpButtonMode ButtonMode
    {
        get => _buttonMode;
        set
        {
            if (_buttonMode == value)
            {
                return;
            }
            _buttonMode = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// CallerMemberName fills in the calling property's name, so setters pass no argument and a
    /// renamed property keeps notifying under its new name.
    /// </summary>
    protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
