// Stand-in for UserNotifications (Microsoft.iOS): the notification center answers an
// authorization request as the host is set (IosHost.HostSettings, permission
// "PostNotifications") and its settings report what was granted.
using System;
using Foundation;

namespace UserNotifications
{
    [Flags]
    public enum UNAuthorizationOptions : ulong
    {
        None = 0,
        Badge = 1,
        Sound = 2,
        Alert = 4,
    }

    public enum UNNotificationSetting : long
    {
        NotSupported = 0,
        Disabled = 1,
        Enabled = 2,
    }

    [Flags]
    public enum UNNotificationPresentationOptions : ulong
    {
        None = 0,
        Badge = 1,
        Sound = 2,
        Alert = 4,
    }

    public class UNNotificationSettings : NSObject
    {
        public UNNotificationSettings(UNAuthorizationOptions granted)
        {
            AlertSetting = granted.HasFlag(UNAuthorizationOptions.Alert) ? UNNotificationSetting.Enabled : UNNotificationSetting.Disabled;
        }

        public UNNotificationSetting AlertSetting { get; }
    }

    public class UNUserNotificationCenter : NSObject
    {
        public static UNUserNotificationCenter Current { get; } = new();
        UNAuthorizationOptions _granted;

        public void RequestAuthorization(UNAuthorizationOptions options, Action<bool, NSError> completionHandler)
        {
            var granted = IosHost.HostSettings.PermissionFor("PostNotifications") == Microsoft.Maui.ApplicationModel.PermissionStatus.Granted;
            _granted = granted ? options : UNAuthorizationOptions.None;
            // The handler runs at once on the calling thread here, where the real center calls it
            // later on a background queue.
            completionHandler(granted, null);
        }

        public void GetNotificationSettings(Action<UNNotificationSettings> completionHandler) =>
            completionHandler(new UNNotificationSettings(_granted));
    }

    public class UNNotificationContent : NSObject
    {
        public UNNotificationContent(NSDictionary userInfo) => UserInfo = userInfo;
        public NSDictionary UserInfo { get; }
    }

    public class UNNotificationRequest : NSObject
    {
        public UNNotificationRequest(UNNotificationContent content) => Content = content;
        public UNNotificationContent Content { get; }
    }

    public class UNNotification : NSObject
    {
        public UNNotification(UNNotificationRequest request) => Request = request;
        public UNNotificationRequest Request { get; }
    }

    public class UNNotificationResponse : NSObject
    {
        public UNNotificationResponse(UNNotification notification) => Notification = notification;
        public UNNotification Notification { get; }
    }
}
