/*
 * A content view with two two-way bindable properties, a success flag and a message string; each
 * setter returns early on an unchanged value before storing it and raising change notification.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Controls;

public partial class JALTARIX_Alert_Message : ContentView
{
    public static readonly BindableProperty SuccessfulProperty =
        BindableProperty.Create(nameof(Successful), typeof(bool), typeof(JALTARIX_Alert_Message), null, BindingMode.TwoWay);

    public bool Successful
    {
        get => (bool)GetValue(SuccessfulProperty);
        set
        {
            // An equal value returns here, so it raises no notification.
            if (this.Successful == value) return;
            SetValue(SuccessfulProperty, value);

            OnPropertyChanged(nameof(Successful));
        }
    }

    public static readonly BindableProperty MessageProperty =
        BindableProperty.Create(nameof(Message), typeof(string), typeof(JALTARIX_Alert_Message), null, BindingMode.TwoWay);

    public string Message
    {
        get => (string)GetValue(MessageProperty);
        set
        {
            // Ordinal comparison, so a case-only difference counts as a change, while two nulls
            // count as equal.
            if (string.Equals(this.Message, value, StringComparison.Ordinal)) return;
            SetValue(MessageProperty, value);

            OnPropertyChanged(nameof(Message));
        }
    }

    public JALTARIX_Alert_Message()
    {
        // Builds the layout defined in the paired XAML file.
        this.InitializeComponent();
    }
}
