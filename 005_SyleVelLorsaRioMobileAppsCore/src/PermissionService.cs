/*
 * Reports and requests iOS push notification permission by wrapping the callback-based
 * UserNotifications and UIKit calls in awaitable tasks. The two methods share no state, so callers
 * can check the status without ever requesting permission.
 */
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using UserNotifications;

namespace SyleVel.LorsaRio.MobileApps.Core
{
    public class PermissionService : IPermissionService
	{
		#region Public Methods

		public async Task<bool> ArePushNotificationsEnabledAsync()
		{
			// The permission counts as enabled only when alerts are enabled, so sound or badge
			// permission alone returns false.
			if (UIKit.UIDevice.CurrentDevice.CheckSystemVersion(10, 0)) //iOS10orHigher
			{
				var tcs = new TaskCompletionSource<bool>();

				UNUserNotificationCenter.Current.GetNotificationSettings((settings) =>
				{
					tcs.SetResult(settings.AlertSetting == UNNotificationSetting.Enabled);
				});

				return await tcs.Task;
			}
			else if (UIKit.UIDevice.CurrentDevice.CheckSystemVersion(8, 0)) //iOS8orHigher
			{
				var settings = UIKit.UIApplication.SharedApplication.CurrentUserNotificationSettings;
				return (settings?.Types.HasFlag(UIKit.UIUserNotificationType.Alert) ?? false);
			}
			else //iOS7 or lower
			{
				return false;
			}
		}

		public async Task<bool?> RequestPushNotificationPermissionAsync()
		{
			var tcs = new TaskCompletionSource<bool>();

			UNUserNotificationCenter.Current.RequestAuthorization(
				UNAuthorizationOptions.Alert | UNAuthorizationOptions.Sound |
				UNAuthorizationOptions.Badge, (granted, error) =>
				{
					// Both denial and failure complete with false, so the nullable result is never
					// null.
					tcs.SetResult(granted);
				});

			return await tcs.Task;
		}

		#endregion
	}
}
