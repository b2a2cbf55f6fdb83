// PropertyChanged.Fody weaves only the control view models ([AddINotifyPropertyChangedInterface]);
// the app's other view models and bindable objects notify through ReactiveUI and MAUI themselves.
[assembly: PropertyChanged.FilterType("SyleVel.LorsaRio.MobileApps.Core.Controls.ViewModels.")]
