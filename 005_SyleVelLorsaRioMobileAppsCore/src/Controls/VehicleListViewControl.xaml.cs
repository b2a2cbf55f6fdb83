/*
 * A vertical stack control that exposes one bindable command, ClickCommand, so a hosting page can
 * supply the action through data binding.
 */
using System.Windows.Input;
using Grid = Microsoft.Maui.Controls.Grid;
using StackLayout = Microsoft.Maui.Controls.StackLayout;

namespace SyleVel.LorsaRio.MobileApps.Core.Controls;
public partial class VehicleListViewControl : StackLayout
{
    public static readonly BindableProperty ClickCommandProperty =
        BindableProperty.Create("ClickCommand",
        typeof(ICommand),
        typeof(VehicleListViewControl),
        null, BindingMode.OneWay);

    public ICommand ClickCommand
    {
        get => (ICommand)GetValue(ClickCommandProperty);

        set
        {
            // An unchanged command returns early, so no redundant SetValue call or change
            // notification occurs.
            if (Equals(ClickCommand, value)) return;

            SetValue(ClickCommandProperty, value);

            OnPropertyChanged(nameof(ClickCommand));
        }
    }

    public VehicleListViewControl()
    {
        // Loads the child layout declared in the paired XAML file.
        InitializeComponent();
    }
}
