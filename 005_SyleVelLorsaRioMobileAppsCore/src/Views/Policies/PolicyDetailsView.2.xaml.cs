using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies;

public partial class PolicyDetailsView : BasePage<PolicyDetailsViewModel>
{
}
