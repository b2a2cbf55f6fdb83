/*
 * Content view whose bindable MoreCommand navigates to the coverage disclaimer screen, using a
 * navigation service resolved once when the view is built.
 */
using System.Reactive;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Coverages;
using ReactiveUI;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CoverageDisclaimerControl : ContentView
	{
		ReactiveCommand<Unit, Unit> _MoreCommand;

		public ReactiveCommand<Unit, Unit> MoreCommand
		{
			get
			{
				return _MoreCommand;
			}
			set
			{
				// Skips the change notification when the same command is assigned again.
				if (Equals(_MoreCommand, value))
					return;
				_MoreCommand = value;
				OnPropertyChanged();
			}
		}

		public CoverageDisclaimerControl()
		{
			InitializeComponent();
			// GetRequiredService throws if no navigation service is registered, so construction
			// fails.
			INavigationService navigationService = Maui.App.Services.GetService < IServiceProvider>().GetRequiredService<INavigationService>();
			MoreCommand = ReactiveCommand.CreateFromTask(async () =>
			{
				await navigationService.PushViewModel<CoverageDisclaimerViewModel>(true);
			});
		}
	}
}
