/*
 * Shows a store locator entry point whose command first runs an optional command supplied by the
 * host, then pushes the store locator view model. Logging and navigation services are resolved
 * from the app's service container when the view is built.
 */
using CommunityToolkit.Maui.Extensions;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.StoreLocator;
using System.Windows.Input;
namespace SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;

public partial class StoreLocatorInitialContentView : ContentView
{
    public readonly ILoggingService LoggingService;
    private readonly INavigationService _navigationService;

    public StoreLocatorInitialContentView()
	{
		InitializeComponent();
		LoggingService = App.Services.GetService<ILoggingService>();
		_navigationService = App.Services.GetService<INavigationService>();

		// Assigned through the setter, which raises PropertyChanged, so bindings created by
		// InitializeComponent still receive the command.
		OpenStoreLocatorCommand = new Command(ExecuteOpenStoreLocatorCommand);
	}

	private void ExecuteOpenStoreLocatorCommand(object obj)
	{
        // Passes null as the parameter; when nothing is bound, only navigation happens.
        StoreLocatorCommand?.Execute(null);
        _navigationService.PushViewModel<StoreLocatorViewModel>();
    }

    /// <summary>
    /// Bindable so a containing page can supply this command from XAML.
    /// </summary>
    public static readonly BindableProperty StoreLocatorCommandProperty = BindableProperty.Create(nameof(StoreLocatorCommand), typeof(ICommand), typeof(StoreLocatorInitialContentView));
	public ICommand StoreLocatorCommand
	{
		get => (ICommand)GetValue(StoreLocatorCommandProperty);
		set
		{
			// Assigning the same command again skips both SetValue and the notification.
			if (Equals(StoreLocatorCommand, value)) return;
			SetValue(StoreLocatorCommandProperty, value);
			OnPropertyChanged();
		}
	}

	
	private Command _openStoreLocatorCommand;
	public Command OpenStoreLocatorCommand
	{
		get => _openStoreLocatorCommand;
		set
		{
			if (Equals(_openStoreLocatorCommand, value)) return;
			_openStoreLocatorCommand = value;
			OnPropertyChanged();
		}
	}
}
