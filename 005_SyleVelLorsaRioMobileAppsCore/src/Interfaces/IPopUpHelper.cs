/*
 * Shows popups from a PopUpConfigModel as general, ID-card error or schedule popups, and hides the
 * popup synchronously.
 */
using System.Threading.Tasks;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels;

namespace  SyleVel.LorsaRio.MobileApps.Core.Interfaces
{
	public interface IPopUpHelper
	{
		Task ShowPopup(PopUpConfigModel configModel);
		Task ShowIDCardErrorPopup(PopUpConfigModel configModel);
		Task ShowSchedulePopup(PopUpConfigModel configModel);
		void HidePopup();
	}
}
