using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Coverages;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Coverages;

public partial class OtherCoveragesView : BasePage<OtherCoveragesViewModel>
{
}
