// Part of the iOS host stand-in: the phone's state that a run or a test reads back — the main
// loop, the pages shown (by Shell route) and what the app asked the system to open.
using System;
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;

namespace IosHost
{
    public static class Host
    {
        static readonly List<string> _opened = new();
        static readonly List<string> _shown = new();

        public static MainLoop MainLoop { get; private set; }

        /// <summary>The page on screen and the route it was shown under.</summary>
        public static Page CurrentPage { get; private set; }
        public static event Action<Page, string> PageShown;

        public static IReadOnlyList<string> Shown { get { lock (_shown) return _shown.ToArray(); } }
        public static IReadOnlyList<string> Opened { get { lock (_opened) return _opened.ToArray(); } }

        internal static MainLoop StartMainLoop()
        {
            MainLoop = new MainLoop();
            DispatcherProvider.SetCurrent(new LoopDispatcherProvider());
            Essentials.Install();
            return MainLoop;
        }

        internal static void Open(string uri)
        {
            lock (_opened)
                _opened.Add(uri);
            Console.WriteLine($"[ioshost] open {uri}");
        }

        internal static void Show(Page page, string route)
        {
            lock (_shown)
                _shown.Add(route);
            CurrentPage = page;
            Console.WriteLine($"[ioshost] page {route} ({page.GetType().Name})");
            PageShown?.Invoke(page, route);
        }
    }
}
