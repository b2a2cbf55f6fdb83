/*
 * StackLayout control whose children are declared in paired XAML markup.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Controls;

public partial class RecentPaymentsListViewControl : global::Microsoft.Maui.Controls.StackLayout
{
	public RecentPaymentsListViewControl()
	{
		// Without this call, the XAML children are never created.
		this.InitializeComponent();
	}
}
