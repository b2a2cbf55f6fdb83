/*
 * Page constructor that loads its markup-defined layout, typed by the base page to
 * PolicyDetailsViewModel.
 */
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies;

public partial class PolicyDetailsView : BasePage<PolicyDetailsViewModel>
{
    public PolicyDetailsView()
    {
        // Runs before anything else so elements declared in markup exist before use.
        InitializeComponent();
    }
}
