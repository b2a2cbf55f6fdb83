/*
 * A MAUI content view whose constructor only loads its XAML-declared layout.
 */
using Microsoft.Maui.Controls;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;

public partial class AppDownNotificationView : ContentView
{
	public AppDownNotificationView()
	{
		InitializeComponent();
	}
}
