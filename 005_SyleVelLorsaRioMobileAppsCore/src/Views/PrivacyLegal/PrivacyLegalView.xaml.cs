/*
 * A page whose constructor resolves its PrivacyLegalViewModel from the app's service provider,
 * makes it the binding context and the ViewModel, and exposes it through ReactiveUI's non-generic
 * IViewFor with a cast and change notification.
 */
#pragma warning disable CS0105
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Disposables;
using System.Reactive.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using ReactiveUI;
using Splat;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.PrivacyLegal;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;
using SyleVel.LorsaRio.MobileApps.Core.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Views;
using SyleVel.LorsaRio.MobileApps.Core.Controls;
using Microsoft.Maui.Controls.Shapes;
#pragma warning restore CS0105

namespace SyleVel.LorsaRio.MobileApps.Core.Views.PrivacyLegal;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PrivacyLegalView : BasePage<PrivacyLegalViewModel>, IViewFor<PrivacyLegalViewModel>
{
	/// <summary>
	/// The setter casts to PrivacyLegalViewModel, so assigning an object of another type throws
	/// InvalidCastException.
	/// </summary>
	object? IViewFor.ViewModel
	{
		get => ViewModel;
		set
		{
			// Returns early on an equal value so no redundant property-changed event is raised.
			if (object.Equals(ViewModel, value))
			{
				return;
			}
			ViewModel = (SyleVel.LorsaRio.MobileApps.Core.ViewModels.PrivacyLegal.PrivacyLegalViewModel)value;
			OnPropertyChanged("ReactiveUI.IViewFor.ViewModel");
		}
	}

	public PrivacyLegalView()
	{
		InitializeComponent();
		// GetService returns null for an unregistered type, leaving both the binding context and
		// ViewModel null.
		PrivacyLegalViewModel privacyLegalViewModel = (SyleVel.LorsaRio.MobileApps.Core.ViewModels.PrivacyLegal.PrivacyLegalViewModel)(base.BindingContext = SyleVel.LorsaRio.Maui.App.Services.GetService<PrivacyLegalViewModel>());
		ViewModel = privacyLegalViewModel;
	}
}
