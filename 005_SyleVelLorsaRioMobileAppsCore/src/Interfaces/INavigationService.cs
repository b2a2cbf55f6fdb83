/*
 * Navigates by view-model type: it pushes a view model with or without data, pops back to a given
 * view model or the tab root, and jumps to login or the dashboard. CurrentPage exposes the page
 * being shown.
 */
using SyleVel.LorsaRio.MobileApps.Core.ViewModels;
using Microsoft.Maui.Controls;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.MobileApps.Core.Interfaces
{
	public interface INavigationService
	{
		public Page CurrentPage { get; set; }
		Task PopPagesBackToViewModel<T>() where T : BaseViewModel;
		Task<bool> PopPagesBackToViewModelFromWithinTab<T>() where T : BaseViewModel;
		Task PopToTabRoot(bool animate = false);
		Task PopViewModel(bool animate = true, bool isModal = false, bool shouldCleanPreviousView = false, bool isNavigatedOnStartOfStack = true);
		Task PushViewModel<T>(object data, bool animate = true, bool isModal = false, bool forceMainContainer = false) where T : BaseViewModel;
		Task PushViewModel<T>(bool animate = true, bool isModal = false, bool forceMainContainer = false) where T : BaseViewModel;
		/// <summary>
		/// Returns void, unlike the other navigation calls, so callers cannot await its completion.
		/// </summary>
		void NavigateToLoginVM(bool animate = true, bool isModal = false, bool isClearNav = true);
		void NavigateToDashboard();
	}
}
