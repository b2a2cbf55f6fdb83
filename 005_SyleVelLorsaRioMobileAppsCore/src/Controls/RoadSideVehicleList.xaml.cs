/*
 * A MAUI stack layout built from its XAML markup that exposes a single bindable ICommand,
 * defaulting to two-way binding.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using SyleVel.LorsaRio.MobileApps.Core.Converters;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
namespace SyleVel.LorsaRio.MobileApps.Core.Controls;

public partial class RoadSideVehicleList : StackLayout
{
    public static readonly BindableProperty ClickCommandProperty = BindableProperty.Create(nameof(ClickCommand), typeof(ICommand), typeof(RoadSideVehicleList), null, BindingMode.TwoWay);
    public ICommand ClickCommand
    {
        get => (ICommand)GetValue(ClickCommandProperty);

        set
        {
            // Returning early on an equal command skips SetValue and the change notification;
            // OnPropertyChanged receives the name ClickCommand through CallerMemberName.
            if (Equals(ClickCommand, value))
            {
                return;
            }

            SetValue(ClickCommandProperty, value);
            OnPropertyChanged();
        }
    }

    public RoadSideVehicleList()
    {
        // Builds the XAML-defined children, which must exist before any of them are accessed.
        InitializeComponent();
    }
}
