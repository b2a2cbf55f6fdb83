// Stand-in for the AirshipDotNet plugin: the Airship facade over the native SDK (ElnoNix) with its
// channel id and deep-link event, and the MessageCenter builder extension.
using System;
using ElnoNix;
using Microsoft.Maui.Hosting;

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

        /// <summary>Raised by the SDK for a deep link in a push; no push reaches this stand-in.</summary>
        public event EventHandler<DeepLinkEventArgs> OnDeepLinkReceived;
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
