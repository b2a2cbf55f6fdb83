/*
 * Constructs a MAUI resource dictionary, filling it from its paired XAML markup.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Styles
{
	public partial class Frames : Microsoft.Maui.Controls.ResourceDictionary
	{
		public Frames ()
		{
			InitializeComponent();
		}
	}
}
