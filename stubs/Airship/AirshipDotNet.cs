// Stand-in for the AirshipDotNet plugin: the Airship facade over the native SDK (ElnoNix) with its
// channel id and deep-link event, and the MessageCenter builder extension. Its one delivery call,
// DeliverPush, plays a push that the user opens.
using System;
using ElnoNix;
using Foundation;
using Microsoft.Maui.Hosting;
using UserNotifications;

namespace AirshipDotNet
{
    public class DeepLinkEventArgs : EventArgs
    {
        public DeepLinkEventArgs(string deepLink) => DeepLink = deepLink;
        public string DeepLink { get; }
    }

    public class Airship
    {
        public static Airship Instance { get; } = new();

        /// <summary>The channel registered at take-off (null before).</summary>
        public string ChannelId => UAirship.Channel?.Identifier;

        /// <summary>Raised by the SDK for the deep link ("^d") of a push that the user opens.</summary>
        public event EventHandler<DeepLinkEventArgs> OnDeepLinkReceived;

        /// <summary>
        /// Delivers a push to the channel and opens it, as the SDK does on the main thread: the push
        /// delegate set after take-off receives the notification response (userInfo with "aps" and,
        /// when given, the deep link under "^d"), then the deep link is raised as OnDeepLinkReceived.
        /// </summary>
        public void DeliverPush(string alert, string deepLink = null)
        {
            if (UAirship.Push == null)
                throw new InvalidOperationException("No channel: Airship has not taken off.");
            var aps = new NSDictionary(new NSObject[] { new NSString("alert") }, new NSObject[] { new NSString(alert) });
            var userInfo = deepLink == null
                ? new NSDictionary(new NSObject[] { new NSString("aps") }, new NSObject[] { aps })
                : new NSDictionary(new NSObject[] { new NSString("aps"), new NSString("^d") }, new NSObject[] { aps, new NSString(deepLink) });
            var response = new UNNotificationResponse(new UNNotification(new UNNotificationRequest(new UNNotificationContent(userInfo))));
            IosHost.Host.MainLoop.Post(() =>
            {
                UAirship.Push.PushNotificationDelegate?.ReceivedNotificationResponse(response, () => { });
                if (deepLink != null)
                    OnDeepLinkReceived?.Invoke(this, new DeepLinkEventArgs(deepLink));
            });
        }
    }
}

namespace AirshipDotNet.MessageCenter
{
    public static class MessageCenterBuilderExtensions
    {
        /// <summary>Registers the message center; it keeps nothing the app reads back.</summary>
        public static MauiAppBuilder UseAirshipMessageCenter(this MauiAppBuilder builder) => builder;
    }
}
