/*
 * Shows the automatic-payment options. The view model comes from the app's service container and
 * serves as both the binding context and the ReactiveUI view model. Each time the view activates,
 * three buttons get bound to view-model commands and their visibility to view-model flags, and
 * those bindings are disposed when it deactivates. The scroll view's height is set once from the
 * screen size.
 */
using System.Reactive.Disposables;
using ReactiveUI;
using System.Reactive.Linq;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Devices;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Payments;

public partial class AutomaticPaymentsView : BasePage<AutomaticPaymentsViewModel>, IViewFor<AutomaticPaymentsViewModel>, IViewFor, IActivatableView
{
    object IViewFor.ViewModel
    {
        get => ViewModel;
        set
        {
            // Returning on an equal value avoids raising a change notification when nothing
            // changed.
            if (object.Equals(ViewModel, value))
            {
                return;
            }

            // The cast throws if a different view-model type is assigned.
            ViewModel = (AutomaticPaymentsViewModel)value;
            OnPropertyChanged("ReactiveUI.IViewFor.ViewModel");
        }
    }

    public AutomaticPaymentsView() : base()
    {
        this.InitializeComponent();

        // GetService returns null when the type is not registered.
        var vm = App.Services.GetService<AutomaticPaymentsViewModel>();
        this.BindingContext = vm;
        this.ViewModel = vm;
        // Each block runs on every activation, so the bindings are rebuilt and then disposed with
        // that activation.
        this.WhenActivated(
            disposables =>
            {
                this.BindCommand(ViewModel, x => x.PayNowCommand, v => v.PayNowButton)
                    .DisposeWith(disposables);
            });
        this.WhenActivated(
            disposables =>
            {
                this.BindCommand(ViewModel, x => x.EnrollNowCommand, v => v.EnrollAutomaticButton)
                    .DisposeWith(disposables);
            });
        this.WhenActivated(
            disposables =>
            {
                this.BindCommand(ViewModel, x => x.ManageEnrollCommand, v => v.ManageEnrollAutomaticButton)
                    .DisposeWith(disposables);
            });
        // The buttons start hidden; the view model's flags show them.
        this.WhenActivated(
            disposables =>
            {
                this.OneWayBind(ViewModel, x => x.PaynowIsVisible, v => v.PayNowButton.IsVisible).DisposeWith(disposables);
                this.OneWayBind(ViewModel, x => x.EnrollNowIsVisible, v => v.EnrollAutomaticButton.IsVisible).DisposeWith(disposables);
                this.OneWayBind(ViewModel, x => x.ManageEnrollIsVisible, v => v.ManageEnrollAutomaticButton.IsVisible).DisposeWith(disposables);
            });
        SetSize();
    }

    private void SetSize()
    {
        // A display 2400 pixels high at density 3 is 800 units, and 720 after the 0.9 factor.
        var screenHeight = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density *0.9;
        // At 720, iOS removes 79.2 units, leaving 640.8. Other platforms remove 100.8, leaving
        // 619.2.
        var htToRemove = DeviceInfo.Platform == DevicePlatform.iOS ? (float)(0.11 * screenHeight) : (float)(0.14 * screenHeight);
        scrollView.HeightRequest = screenHeight - htToRemove;

    }
}
