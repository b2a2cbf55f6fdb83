/*
 * Plain data holder: icon, title and number strings, all settable.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Controls.Models;

public class PolicyPackageDetailListModel
{
    public string Icon { get; set; }
    public string Title { get; set; }
    public string Number { get; set; }
}
