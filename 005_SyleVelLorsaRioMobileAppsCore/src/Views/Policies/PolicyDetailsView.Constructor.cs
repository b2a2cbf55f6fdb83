/*
 * Builds the policy details page, a BasePage typed to PolicyDetailsViewModel, from its compiled
 * XAML markup.
 */
using SyleVel.LorsaRio.MobileApps.Core.Constants;
using SyleVel.LorsaRio.MobileApps.Core.Controls;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PolicyDetailsView : BasePage<PolicyDetailsViewModel>
{
	public PolicyDetailsView()
	{
        // Creates the controls declared in this page's XAML.
        InitializeComponent();
    }
}
