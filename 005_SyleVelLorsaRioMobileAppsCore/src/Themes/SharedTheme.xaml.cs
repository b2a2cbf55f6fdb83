/*
 * A MAUI resource dictionary whose constructor loads its entries from the paired XAML markup.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Themes;
public partial class SharedTheme :
  global::Microsoft.Maui.Controls.ResourceDictionary {
  public SharedTheme() {
    this.InitializeComponent();
  }
}
