/*
 * Pushes popup views onto the Mopups stack: the generic view built from a PopUpConfigModel, the
 * same view flagged for the ID card error text, and the schedule view.
 */
using Mopups.Services;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels;
using SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Schedule;
using SyleVel.LorsaRio.MobileApps.Core.Views.PopUps;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers;

/// <summary>
/// Shows the app's popups on the Mopups stack; HidePopup closes the top one.
/// </summary>
public class PopUpHelper : IPopUpHelper
{
    public Task ShowPopup(PopUpConfigModel configModel)
        => MopupService.Instance.PushAsync(new GenericPopUpView(configModel));

    public Task ShowIDCardErrorPopup(PopUpConfigModel configModel)
    {
        // The flag is set on the caller's own model, so a model reused after this call still
        // carries it.
        configModel.UseIDCardErrorMessage = true;
        return ShowPopup(configModel);
    }

    public Task ShowSchedulePopup(PopUpConfigModel configModel)
        => MopupService.Instance.PushAsync(new ScheduleView(configModel));

    public void HidePopup()
    {
        // Popping is only tried when something is open; the pop is not awaited, so HidePopup
        // returns before the popup has closed.
        if (MopupService.Instance.PopupStack.Count > 0)
        {
            MopupService.Instance.PopAsync();
        }
    }
}
