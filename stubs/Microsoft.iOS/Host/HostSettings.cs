// Part of the iOS host stand-in: the settings of the phone the app runs on, read from
// environment variables so that a run (or a test) picks the brand and what the user answers.
using System;
using System.Globalization;
using System.IO;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Networking;

namespace IosHost
{
    public static class HostSettings
    {
        /// <summary>IOSHOST_BUNDLE_ID: the installed app's bundle id, which picks the brand (BelmeTo by default).</summary>
        public static string BundleId => Get("IOSHOST_BUNDLE_ID", "sylevel.lorsario.mobileapps");

        /// <summary>IOSHOST_DATA_DIR: the app's sandbox (preferences file, app data, caches).</summary>
        public static string DataDirectory => Get("IOSHOST_DATA_DIR", Path.Combine(Path.GetTempPath(), "ioshost", BundleId));

        /// <summary>IOSHOST_PERMISSION_&lt;Name&gt;, else IOSHOST_PERMISSIONS: what the user answers (Granted by default).</summary>
        public static PermissionStatus PermissionFor(string name) =>
            Enum.Parse<PermissionStatus>(Get("IOSHOST_PERMISSION_" + name, Get("IOSHOST_PERMISSIONS", nameof(PermissionStatus.Granted))), true);

        /// <summary>IOSHOST_NETWORK: the network access (Internet by default).</summary>
        public static NetworkAccess Network => Enum.Parse<NetworkAccess>(Get("IOSHOST_NETWORK", nameof(NetworkAccess.Internet)), true);

        /// <summary>IOSHOST_THEME: the theme the user picked (Light by default).</summary>
        public static AppTheme Theme => Enum.Parse<AppTheme>(Get("IOSHOST_THEME", nameof(AppTheme.Light)), true);

        /// <summary>IOSHOST_IOS_VERSION: the iOS version (17.0 by default).</summary>
        public static string SystemVersion => Get("IOSHOST_IOS_VERSION", "17.0");

        /// <summary>IOSHOST_LOCATION: "latitude,longitude" of the phone.</summary>
        public static (double Latitude, double Longitude) Location
        {
            get
            {
                var parts = Get("IOSHOST_LOCATION", "41.8781,-87.6298").Split(',');
                return (double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture));
            }
        }

        static string Get(string name, string fallback)
        {
            var value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? fallback : value;
        }
    }
}
