// Part of the iOS host stand-in: the phone's side of MAUI Essentials, which MAUI's net10.0 build
// leaves unimplemented. Each implementation is set through the Essentials class's internal
// SetCurrent/SetDefault ([UnsafeAccessor]). Device and display are an iPhone; the app's bundle id
// comes from HostSettings; preferences are kept in a file in the app's sandbox; launcher, browser,
// dialer, maps, mail and the web sign-in session record what they were asked to open
// (Host.Opened); location is the position the host is set to; the clipboard keeps its text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Authentication;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;

namespace IosHost
{
    static class Essentials
    {
        [UnsafeAccessor(UnsafeAccessorKind.StaticMethod, Name = "SetCurrent")]
        static extern void SetDeviceInfo([UnsafeAccessorType("Microsoft.Maui.Devices.DeviceInfo, Microsoft.Maui.Essentials")] object type, IDeviceInfo value);
        [UnsafeAccessor(UnsafeAccessorKind.StaticMethod, Name = "SetCurrent")]
        static extern void SetDeviceDisplay([UnsafeAccessorType("Microsoft.Maui.Devices.DeviceDisplay, Microsoft.Maui.Essentials")] object type, IDeviceDisplay value);
        [UnsafeAccessor(UnsafeAccessorKind.StaticMethod, Name = "SetCurrent")]
        static extern void SetAppInfo([UnsafeAccessorType("Microsoft.Maui.ApplicationModel.AppInfo, Microsoft.Maui.Essentials")] object type, IAppInfo value);
        [UnsafeAccessor(UnsafeAccessorKind.StaticMethod, Name = "SetCurrent")]
        static extern void SetFileSystem([UnsafeAccessorType("Microsoft.Maui.Storage.FileSystem, Microsoft.Maui.Essentials")] object type, IFileSystem value);
        [UnsafeAccessor(UnsafeAccessorKind.StaticMethod, Name = "SetDefault")]
        static extern void SetPreferences([UnsafeAccessorType("Microsoft.Maui.Storage.Preferences, Microsoft.Maui.Essentials")] object type, IPreferences value);
        [UnsafeAccessor(UnsafeAccessorKind.StaticMethod, Name = "SetCurrent")]
        static extern void SetConnectivity([UnsafeAccessorType("Microsoft.Maui.Networking.Connectivity, Microsoft.Maui.Essentials")] object type, IConnectivity value);
        [UnsafeAccessor(UnsafeAccessorKind.StaticMethod, Name = "SetDefault")]
        static extern void SetLauncher([UnsafeAccessorType("Microsoft.Maui.ApplicationModel.Launcher, Microsoft.Maui.Essentials")] object type, ILauncher value);
        [UnsafeAccessor(UnsafeAccessorKind.StaticMethod, Name = "SetDefault")]
        static extern void SetBrowser([UnsafeAccessorType("Microsoft.Maui.ApplicationModel.Browser, Microsoft.Maui.Essentials")] object type, IBrowser value);
        [UnsafeAccessor(UnsafeAccessorKind.StaticMethod, Name = "SetDefault")]
        static extern void SetMap([UnsafeAccessorType("Microsoft.Maui.ApplicationModel.Map, Microsoft.Maui.Essentials")] object type, IMap value);
        [UnsafeAccessor(UnsafeAccessorKind.StaticMethod, Name = "SetDefault")]
        static extern void SetPhoneDialer([UnsafeAccessorType("Microsoft.Maui.ApplicationModel.Communication.PhoneDialer, Microsoft.Maui.Essentials")] object type, IPhoneDialer value);
        [UnsafeAccessor(UnsafeAccessorKind.StaticMethod, Name = "SetDefault")]
        static extern void SetEmail([UnsafeAccessorType("Microsoft.Maui.ApplicationModel.Communication.Email, Microsoft.Maui.Essentials")] object type, IEmail value);
        [UnsafeAccessor(UnsafeAccessorKind.StaticMethod, Name = "SetDefault")]
        static extern void SetWebAuthenticator([UnsafeAccessorType("Microsoft.Maui.Authentication.WebAuthenticator, Microsoft.Maui.Essentials")] object type, IWebAuthenticator value);

        [UnsafeAccessor(UnsafeAccessorKind.StaticMethod, Name = "SetDefault")]
        static extern void SetGeolocation([UnsafeAccessorType("Microsoft.Maui.Devices.Sensors.Geolocation, Microsoft.Maui.Essentials")] object type, IGeolocation value);
        [UnsafeAccessor(UnsafeAccessorKind.StaticMethod, Name = "SetDefault")]
        static extern void SetClipboard([UnsafeAccessorType("Microsoft.Maui.ApplicationModel.DataTransfer.Clipboard, Microsoft.Maui.Essentials")] object type, IClipboard value);

        internal static void Install()
        {
            var sandbox = HostSettings.DataDirectory;
            SetDeviceInfo(null, new Phone());
            SetDeviceDisplay(null, new Display());
            SetAppInfo(null, new App());
            SetFileSystem(null, new Sandbox(sandbox));
            SetPreferences(null, new FilePreferences(Path.Combine(sandbox, "Library", "Preferences", HostSettings.BundleId + ".json")));
            SetConnectivity(null, new Network());
            var opener = new Opener();
            SetLauncher(null, opener);
            SetBrowser(null, opener);
            SetMap(null, opener);
            SetPhoneDialer(null, opener);
            SetEmail(null, opener);
            SetWebAuthenticator(null, opener);
            SetGeolocation(null, new Gps());
            SetClipboard(null, new Pasteboard());
        }

        sealed class Phone : IDeviceInfo
        {
            public string Model => "iPhone14,5";
            public string Manufacturer => "Apple";
            public string Name => "iPhone";
            public string VersionString => HostSettings.SystemVersion;
            public Version Version => Version.Parse(VersionString);
            public DevicePlatform Platform => DevicePlatform.iOS;
            public DeviceIdiom Idiom => DeviceIdiom.Phone;
            public DeviceType DeviceType => DeviceType.Physical;
        }

        /// <summary>A 6.1" iPhone screen: 1170 x 2532 pixels at density 3, portrait.</summary>
        sealed class Display : IDeviceDisplay
        {
            public bool KeepScreenOn { get; set; }
            public DisplayInfo MainDisplayInfo => new(1170, 2532, 3, DisplayOrientation.Portrait, DisplayRotation.Rotation0, 60);
            public event EventHandler<DisplayInfoChangedEventArgs> MainDisplayInfoChanged { add { } remove { } }
        }

        sealed class App : IAppInfo
        {
            public string PackageName => HostSettings.BundleId;
            public string Name => "LorsaRio";
            public string VersionString => "1.0.0";
            public Version Version => Version.Parse(VersionString);
            public string BuildString => "1";
            public void ShowSettingsUI() => Host.Open("app-settings:");
            public AppTheme RequestedTheme => HostSettings.Theme;
            public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;
            public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
        }

        sealed class Sandbox : IFileSystem
        {
            public Sandbox(string root)
            {
                AppDataDirectory = Directory.CreateDirectory(Path.Combine(root, "Library")).FullName;
                CacheDirectory = Directory.CreateDirectory(Path.Combine(root, "Library", "Caches")).FullName;
            }

            public string CacheDirectory { get; }
            public string AppDataDirectory { get; }
            public Task<Stream> OpenAppPackageFileAsync(string filename) =>
                Task.FromResult<Stream>(File.OpenRead(Path.Combine(AppContext.BaseDirectory, filename)));
            public Task<bool> AppPackageFileExistsAsync(string filename) =>
                Task.FromResult(File.Exists(Path.Combine(AppContext.BaseDirectory, filename)));
        }

        /// <summary>Preferences per shared name, written through to one JSON file.</summary>
        sealed class FilePreferences : IPreferences
        {
            readonly string _file;
            readonly Dictionary<string, Dictionary<string, JsonElement>> _values;

            public FilePreferences(string file)
            {
                _file = file;
                _values = File.Exists(file)
                    ? JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, JsonElement>>>(File.ReadAllText(file))
                    : new();
            }

            Dictionary<string, JsonElement> Shared(string sharedName)
            {
                sharedName ??= "";
                if (!_values.TryGetValue(sharedName, out var values))
                    _values[sharedName] = values = new();
                return values;
            }

            void Save()
            {
                Directory.CreateDirectory(Path.GetDirectoryName(_file));
                File.WriteAllText(_file, JsonSerializer.Serialize(_values));
            }

            public bool ContainsKey(string key, string sharedName = null)
            {
                lock (_values) return Shared(sharedName).ContainsKey(key);
            }

            public void Remove(string key, string sharedName = null)
            {
                lock (_values)
                {
                    Shared(sharedName).Remove(key);
                    Save();
                }
            }

            public void Clear(string sharedName = null)
            {
                lock (_values)
                {
                    Shared(sharedName).Clear();
                    Save();
                }
            }

            public void Set<T>(string key, T value, string sharedName = null)
            {
                lock (_values)
                {
                    if (value is null)
                        Shared(sharedName).Remove(key);
                    else
                        Shared(sharedName)[key] = JsonSerializer.SerializeToElement(value);
                    Save();
                }
            }

            public T Get<T>(string key, T defaultValue, string sharedName = null)
            {
                lock (_values)
                    return Shared(sharedName).TryGetValue(key, out var value) ? value.Deserialize<T>() : defaultValue;
            }
        }

        sealed class Network : IConnectivity
        {
            public IEnumerable<ConnectionProfile> ConnectionProfiles =>
                HostSettings.Network == NetworkAccess.None ? Array.Empty<ConnectionProfile>() : new[] { ConnectionProfile.WiFi };
            public NetworkAccess NetworkAccess => HostSettings.Network;
            public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged { add { } remove { } }
        }

        /// <summary>The system's URL handling: every request is recorded as the URL it would open.</summary>
        sealed class Opener : ILauncher, IBrowser, IMap, IPhoneDialer, IEmail, IWebAuthenticator
        {
            static Task<bool> Record(string uri)
            {
                Host.Open(uri);
                return Task.FromResult(true);
            }

            public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(true);
            public Task<bool> OpenAsync(Uri uri) => Record(uri.ToString());
            public Task<bool> OpenAsync(OpenFileRequest request) => Record("file://" + request.File.FullPath);
            public Task<bool> TryOpenAsync(Uri uri) => Record(uri.ToString());

            public Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options) => Record(uri.ToString());

            public Task OpenAsync(double latitude, double longitude, MapLaunchOptions options) =>
                Record(FormattableString.Invariant($"maps://?ll={latitude},{longitude}&q={options?.Name}"));
            public Task OpenAsync(Placemark placemark, MapLaunchOptions options) =>
                Record($"maps://?address={Uri.EscapeDataString(string.Join(", ", new[] { placemark.Thoroughfare, placemark.Locality, placemark.AdminArea, placemark.PostalCode }.Where(p => !string.IsNullOrEmpty(p))))}&q={options?.Name}");
            public Task<bool> TryOpenAsync(double latitude, double longitude, MapLaunchOptions options) =>
                OpenAsync(latitude, longitude, options).ContinueWith(_ => true);
            public Task<bool> TryOpenAsync(Placemark placemark, MapLaunchOptions options) =>
                OpenAsync(placemark, options).ContinueWith(_ => true);

            public bool IsSupported => true;
            public void Open(string number) => Host.Open("tel:" + number);

            public bool IsComposeSupported => true;
            public Task ComposeAsync(EmailMessage message) =>
                Record($"mailto:{string.Join(",", message?.To ?? new List<string>())}?subject={Uri.EscapeDataString(message?.Subject ?? "")}");

            // The web sign-in session: its page is recorded and the session ends at the callback address.
            public Task<WebAuthenticatorResult> AuthenticateAsync(WebAuthenticatorOptions options) => AuthenticateAsync(options, CancellationToken.None);
            public Task<WebAuthenticatorResult> AuthenticateAsync(WebAuthenticatorOptions options, CancellationToken cancellationToken) =>
                Record(options.Url.ToString()).ContinueWith(_ => new WebAuthenticatorResult(options.CallbackUrl));
        }

        /// <summary>The phone's position (HostSettings.Location), when the user allows location.</summary>
        sealed class Gps : IGeolocation
        {
            static Location Fix()
            {
                if (HostSettings.PermissionFor("LocationWhenInUse") != PermissionStatus.Granted)
                    throw new PermissionException("Location permission was not granted: " + HostSettings.PermissionFor("LocationWhenInUse"));
                var (latitude, longitude) = HostSettings.Location;
                return new Location(latitude, longitude, DateTimeOffset.UtcNow);
            }

            public Task<Location> GetLastKnownLocationAsync() => Task.FromResult(Fix());
            public Task<Location> GetLocationAsync(GeolocationRequest request, CancellationToken cancelToken) => Task.FromResult(Fix());
            public bool IsListeningForeground => false;
            public bool IsEnabled => true;
            public Task<bool> StartListeningForegroundAsync(GeolocationListeningRequest request) => Task.FromResult(false);
            public void StopListeningForeground() { }
            public event EventHandler<GeolocationLocationChangedEventArgs> LocationChanged { add { } remove { } }
            public event EventHandler<GeolocationListeningFailedEventArgs> ListeningFailed { add { } remove { } }
        }

        sealed class Pasteboard : IClipboard
        {
            string _text;
            public bool HasText => !string.IsNullOrEmpty(_text);
            public Task SetTextAsync(string text)
            {
                _text = text;
                ClipboardContentChanged?.Invoke(this, EventArgs.Empty);
                return Task.CompletedTask;
            }
            public Task<string> GetTextAsync() => Task.FromResult(_text);
            public event EventHandler<EventArgs> ClipboardContentChanged;
        }
    }
}
