/*
 * Resolves the profile view model from the app's services and sets it as both binding context and
 * ReactiveUI view model.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using SyleVel.LorsaRio.MobileApps.Core.Views;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Profile;
using SyleVel.LorsaRio.Maui;
using ReactiveUI;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Profile;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class UserProfileView : BasePage<UserProfileViewModel>, IViewFor<UserProfileViewModel>
{
	object IViewFor.ViewModel
	{
		get => ViewModel;
		set
		{
			// Reassigning the same instance returns early, so no change notification fires.
			if (object.Equals(ViewModel, value))
			{
				return;
			}
			// Throws if the value is not a UserProfileViewModel.
			ViewModel = (UserProfileViewModel)value;
			OnPropertyChanged("ReactiveUI.IViewFor.ViewModel");
		}
	}

	public UserProfileView()
	{
		InitializeComponent();
		// GetService returns null when the type is unregistered; the ! only silences the warning.
		var vm = App.Services.GetService<UserProfileViewModel>()!;
		BindingContext = vm;
		ViewModel = vm;
	}
}
