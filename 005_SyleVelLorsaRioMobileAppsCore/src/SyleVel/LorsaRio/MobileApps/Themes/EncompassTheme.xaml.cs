/*
 * Code-behind for a MAUI resource dictionary whose entries are declared in the paired XAML markup.
 */
using CommunityToolkit.Maui.Converters;
using CommunityToolkit.Maui.Layouts;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace SyleVel.LorsaRio.MobileApps.Themes
{
	public partial class EncompassTheme : ResourceDictionary
	{
		/// <summary>
		/// InitializeComponent loads the XAML-declared resources; without it, the dictionary would
		/// contain none of them.
		/// </summary>
		public EncompassTheme() =>
			InitializeComponent();
	}
}
