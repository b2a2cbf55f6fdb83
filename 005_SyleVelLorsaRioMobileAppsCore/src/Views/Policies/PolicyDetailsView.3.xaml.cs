using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PolicyDetailsView : BasePage<PolicyDetailsViewModel>
{
}
