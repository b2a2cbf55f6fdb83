using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Xunit;

namespace SyleVel.Tests
{
    /// <summary>
    /// Starts, once per test process, the back-end stand-in on the brand settings' 127.0.0.1:5080 and
    /// the app the way Program.Main does (the host stand-in's UIApplication.Main, on its own thread).
    /// </summary>
    public static class AppUnderTest
    {
        /// <summary>The first page the app showed at each route.</summary>
        public static readonly System.Collections.Concurrent.ConcurrentDictionary<string, Microsoft.Maui.Controls.Page> FirstShown = new();

        private static readonly Lazy<bool> started = new(() =>
        {
            IosHost.Host.PageShown += (page, route) => FirstShown.TryAdd(route, page);
            Environment.SetEnvironmentVariable("IOSHOST_DATA_DIR", Path.Combine(Path.GetTempPath(), "apptest-" + Guid.NewGuid()));
            BackEnd.BackEndServer.StartAsync(5080).GetAwaiter().GetResult();
            var main = typeof(SyleVel.LorsaRio.Maui.Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            new Thread(() => main.Invoke(null, new object[] { Array.Empty<string>() })) { IsBackground = true }.Start();
            return true;
        });

        public static void Start() => _ = started.Value;
    }

    [CollectionDefinition("App", DisableParallelization = true)]
    public class AppCollection { }
}
