// Part of the iOS host stand-in: the phone's state that a run or a test reads back — the main
// loop, the pages shown (by Shell route), what the app asked the system to open and the web sheet
// of the web authenticator.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Maui.Authentication;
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

        static TaskCompletionSource<WebAuthenticatorResult> _webSheet;

        /// <summary>The app's callback URI of the web sheet on screen (null when none is shown).</summary>
        public static Uri WebSheetCallback { get; private set; }

        /// <summary>The web authenticator's sheet: it opens the page and waits for the page to send the browser back to the app.</summary>
        internal static Task<WebAuthenticatorResult> ShowWebSheet(Uri url, Uri callback, CancellationToken token)
        {
            var sheet = new TaskCompletionSource<WebAuthenticatorResult>(TaskCreationOptions.RunContinuationsAsynchronously);
            token.Register(() => sheet.TrySetCanceled());
            _webSheet = sheet;
            WebSheetCallback = callback;
            Open(url.AbsoluteUri);
            return sheet.Task;
        }

        /// <summary>
        /// The page in the web sheet sends the browser to the app's callback URI (with its result in the
        /// query): the sheet closes and the app gets that URI. Null closes the sheet as the user's Cancel.
        /// </summary>
        public static void ReturnFromWebSheet(Uri uri)
        {
            var sheet = _webSheet ?? throw new InvalidOperationException("No web sheet is shown.");
            if (uri is not null && !uri.AbsoluteUri.StartsWith(WebSheetCallback.AbsoluteUri, StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException($"{uri} is not the app's callback {WebSheetCallback}.");
            _webSheet = null;
            WebSheetCallback = null;
            if (uri is null)
                sheet.TrySetCanceled();
            else
                sheet.TrySetResult(new WebAuthenticatorResult(uri));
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
