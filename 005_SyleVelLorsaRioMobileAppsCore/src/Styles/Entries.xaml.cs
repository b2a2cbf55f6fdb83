/*
 * Builds a MAUI resource dictionary whose constructor loads its paired XAML resources.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Styles
{
	public partial class Entries : Microsoft.Maui.Controls.ResourceDictionary
	{
		public Entries ()
		{
			InitializeComponent();
		}
	}
}
