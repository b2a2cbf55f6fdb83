namespace SyleVel.LorsaRio.MobileApps.Core.Views.RoadSide {
    using global::SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;
    using global::Microsoft.Extensions.DependencyInjection;
    
    
    /// <summary>
    /// Class RoadSideView.
    /// Implements the <see cref="BasePage&lt;RoadSideViewModel&gt;" />
    /// Implements the <see cref="Microsoft.Maui.Controls.ContentPage" />
    /// Implements the <see cref="ReactiveUI.IViewFor&lt;RoadSideViewModel&gt;" />
    /// Implements the <see cref="Microsoft.Maui.Controls.Element" />
    /// Implements the <see cref="Microsoft.Maui.Controls.BindableObject" />
    /// Implements the <see cref="ReactiveUI.IViewFor" />
    /// Implements the <see cref="ReactiveUI.IActivatableView" />
    /// </summary>
    /// <seealso cref="BasePage&lt;RoadSideViewModel&gt;" />
    /// <seealso cref="Microsoft.Maui.Controls.ContentPage" />
    /// <seealso cref="Microsoft.Maui.Controls.Element" />
    /// <seealso cref="ReactiveUI.IViewFor&lt;RoadSideViewModel&gt;" />
    /// <seealso cref="Microsoft.Maui.Controls.BindableObject" />
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class RoadSideView : global::SyleVel.LorsaRio.MobileApps.Core.Views.BasePage<global::SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide.RoadSideViewModel>, global::ReactiveUI.IViewFor<global::SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide.RoadSideViewModel>, global::ReactiveUI.IViewFor, global::ReactiveUI.IActivatableView {

        /// <inheritdoc cref="ReactiveUI.IViewFor.ViewModel"/>
        object ReactiveUI.IViewFor.ViewModel { get => ViewModel; set { if (object.Equals(ViewModel, value)) { return; } ViewModel = (global::SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide.RoadSideViewModel)value; OnPropertyChanged("ReactiveUI.IViewFor.ViewModel"); } }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RoadSideView" /> class.
        /// </summary>
        public RoadSideView() {
            // GetService returns null when RoadSideViewModel is not registered, and the page would
            // then bind against null.
            global::SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide.RoadSideViewModel viewModel = SyleVel.LorsaRio.Maui.App.Services.GetService<RoadSideViewModel>();
            // BindingContext is set before InitializeComponent so the XAML bindings resolve
            // against the view model as soon as the controls are created.
            BindingContext = viewModel;
            this.InitializeComponent();
            // This is set after the controls exist, so ReactiveUI bindings on ViewModel also see
            // them.
            ViewModel = viewModel;
            if (Microsoft.Maui.Devices.DeviceInfo.Platform == Microsoft.Maui.Devices.DevicePlatform.iOS) {
                this.SetSize();
            }
        }
        
        /// <summary>
        /// Sets the size of the view based on the device.
        /// </summary>
        private void SetSize() {
            // Converts pixels to device-independent units and keeps 90% of the screen. For
            // example, 2532 px at density 3 gives 844, and 90% of that is 759.6.
            var unscaledScreenHeight = Microsoft.Maui.Devices.DeviceDisplay.MainDisplayInfo.Height / Microsoft.Maui.Devices.DeviceDisplay.MainDisplayInfo.Density * .90;

            // This is called only on iOS, so the 0.11 factor applies here. For example, 0.11 ×
            // 759.6 ≈ 83.6 is reserved for the tab bar.
            var scaledTabHeight = Microsoft.Maui.Devices.DeviceInfo.Platform == Microsoft.Maui.Devices.DevicePlatform.iOS ?
                                      .11 * unscaledScreenHeight :
                                      .14 * unscaledScreenHeight;

            // The scroll view gets what remains. For example, 759.6 − 83.6 ≈ 676.0.
            this.scrollView.HeightRequest = unscaledScreenHeight - (float)scaledTabHeight;
        }
    }
}
