/*
 * Card view with a privately set command that raises a property-change notification only when
 * replaced by a different instance; binding-context changes just pass to the base view.
 */
using System.Reactive;
using ReactiveUI;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;

public partial class NotificationCardContentView : ContentView
{
    private ReactiveCommand<Unit, Unit> _buttonCommand;

    public ReactiveCommand<Unit, Unit> ButtonCommand
    {
        get => _buttonCommand;
        private set
        {
            // Static Equals treats two nulls as equal, so reassigning the same command or null
            // stays silent.
            if (Equals(_buttonCommand, value))
            {
                return;
            }

            _buttonCommand = value;
            OnPropertyChanged();
        }
    }

    public NotificationCardContentView()
    {
        InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
    }
}
