/*
 * A stack-layout control exposing two bindable properties for a view model: a tap command that
 * flows one way into the control, and a toggled flag that binds two way so its changes also reach
 * the source.
 */
using System.Windows.Input;

namespace SyleVel.LorsaRio.MobileApps.Core.Controls;

public partial class JALTARIX_SubMenuControl : StackLayout
{
    public static readonly BindableProperty MenuTapCommandProperty = BindableProperty.Create(
        nameof(MenuTapCommand), typeof(ICommand), typeof(JALTARIX_SubMenuControl),
        defaultBindingMode: BindingMode.OneWay);
    public ICommand MenuTapCommand
    {
        get => (ICommand)GetValue(MenuTapCommandProperty);
        set
        {
            // Setters returning early on an equal value skip both SetValue and the extra
            // PropertyChanged; bindings write through SetValue and never run these setters.
            if (Equals(MenuTapCommand, value)) return;
            SetValue(MenuTapCommandProperty, value);
            OnPropertyChanged();
        }
    }

    public static readonly BindableProperty IsToggledProperty = BindableProperty.Create(
        nameof(IsToggled), typeof(bool), typeof(JALTARIX_SubMenuControl), false, propertyChanged: null, defaultBindingMode: BindingMode.TwoWay);
    public bool IsToggled
    {
        get => (bool)GetValue(IsToggledProperty);
        set
        {
            if (IsToggled == value) return;
            SetValue(IsToggledProperty, value);
            OnPropertyChanged();
        }
    }

    public JALTARIX_SubMenuControl()
    {
        InitializeComponent();
    }
}
