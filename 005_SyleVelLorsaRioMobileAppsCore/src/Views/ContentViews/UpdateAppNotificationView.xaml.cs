/*
 * Hosts a MAUI content view whose XAML layout is built in the constructor and exposes two commands
 * and a flag as bindable properties for a parent page to bind. Each property wrapper reads and
 * writes through its static BindableProperty field and skips the write when the value is
 * unchanged.
 */
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using System.Windows.Input;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Controls;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;

public partial class UpdateAppNotificationView : ContentView
{
    public ICommand MyCommand
    {
        get => (ICommand)GetValue(MyCommandProperty);
        set
        {
            // Static Equals handles null on either side, so clearing or setting a null command is
            // compared without throwing.
            if (Equals(MyCommand, value))
            {
                return;
            }

            SetValue(MyCommandProperty, value);
            OnPropertyChanged(nameof(MyCommand));
        }
    }

    public ICommand MaybeLaterCommand
    {
        get => (ICommand)GetValue(MaybeLaterCommandProperty);
        set
        {
            if (Equals(MaybeLaterCommand, value))
            {
                return;
            }

            SetValue(MaybeLaterCommandProperty, value);
            OnPropertyChanged(nameof(MaybeLaterCommand));
        }
    }

    public bool NotRequired
    {
        get => (bool)GetValue(NotRequiredProperty);
        set
        {
            if (NotRequired == value)
            {
                return;
            }
 
            SetValue(NotRequiredProperty, value);
            OnPropertyChanged(nameof(NotRequired));
        }
    }
    /// <summary>
    /// Default is null and the mode is TwoWay, so a binding that sets no mode also pushes values
    /// from this view back to its source.
    /// </summary>
    public static readonly BindableProperty MyCommandProperty =
        BindableProperty.Create(nameof(MyCommand), typeof(ICommand), typeof(UpdateAppNotificationView), null, BindingMode.TwoWay);
    
    public static readonly BindableProperty MaybeLaterCommandProperty =
        BindableProperty.Create(nameof(MaybeLaterCommand), typeof(ICommand), typeof(UpdateAppNotificationView), null, BindingMode.TwoWay);

    /// <summary>
    /// Starts false until a binding or caller sets it.
    /// </summary>
    public static readonly BindableProperty NotRequiredProperty =
        BindableProperty.Create(nameof(NotRequired), typeof(bool), typeof(UpdateAppNotificationView), false, BindingMode.TwoWay);

    public UpdateAppNotificationView()
    {
        // Builds the child elements declared in the XAML markup.
        InitializeComponent();
    }
}
