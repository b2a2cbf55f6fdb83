/*
 * Code-behind whose constructor loads this resource dictionary's XAML-declared resources.
 */
namespace SyleVel.LorsaRio.MobileApps.Themes;

public partial class JALTARIXTheme : ResourceDictionary
{
	public JALTARIXTheme()
	{
		// Without this call the dictionary stays empty.
		InitializeComponent();
	}
}
