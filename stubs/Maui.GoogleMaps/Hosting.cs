// Stand-in for Maui.GoogleMaps.Hosting's UseGoogleMaps and Maui.GoogleMaps.iOS.PlatformConfig:
// there is no map service to reach, so the API key and settings are accepted and nothing else is
// done.
using Maui.GoogleMaps.iOS;
using Maui.GoogleMaps.iOS.Factories;
using Microsoft.Maui.Hosting;

namespace Maui.GoogleMaps.iOS
{
    public sealed class PlatformConfig
    {
        public IImageFactory ImageFactory { get; set; }
    }
}

namespace Maui.GoogleMaps.Hosting
{
    public static class AppHostBuilderExtensions
    {
        public static MauiAppBuilder UseGoogleMaps(this MauiAppBuilder builder, string iosApiKey, PlatformConfig config = null) =>
            builder;
    }
}
