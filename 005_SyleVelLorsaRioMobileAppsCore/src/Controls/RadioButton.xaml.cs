/*
 * A tappable radio control that shows one of two views according to its Checked value and reports
 * taps without changing that value itself.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Controls;

public partial class RadioButton : ContentView
{
    public static readonly BindableProperty CheckedProperty = BindableProperty.Create("Checked", typeof(bool),
        typeof(RadioButton), false, BindingMode.TwoWay, propertyChanged: HandlerPropertyChanged);

    public event EventHandler<CheckedChangedEventArgs> CheckedChanged;


    public RadioButton()
    {
        InitializeComponent();
    }

    public bool Checked
    {
        get => (bool)GetValue(CheckedProperty);
        set
        {
            if (Checked == value)
            {
                return;
            }

            SetValue(CheckedProperty, value);
            OnPropertyChanged();
        }
    }

    private static void HandlerPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var value = (bool)newValue;
        var view = (RadioButton)bindable;
        // After each change only one of the two views is visible, so RadioOff.IsVisible mirrors
        // !Checked.
        view.RadioOff.IsVisible = !value;
        view.RadioOn.IsVisible = value;
    }

    public void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        // Passes the state a tap asks for, so an unchecked button gives true; a handler must set
        // Checked for the visuals to change.
        CheckedChanged?.Invoke(this, new CheckedChangedEventArgs(RadioOff.IsVisible));
    }
}
