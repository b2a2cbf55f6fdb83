// Stand-in for MAUI's iOS application delegate (Microsoft.Maui on net10.0-ios). It builds the app
// with CreateMauiApp(), creates the Application and its Window over a MauiContext, raises the iOS
// lifecycle events, and does the renderer's bookkeeping: it realizes the Shell page on screen
// (IShellContentController.GetOrCreateContent) so that its OnNavigatedTo/OnAppearing run, and
// prints the route of each page it shows. Nothing is drawn.
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Foundation;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.LifecycleEvents;
using UIKit;

namespace Microsoft.Maui
{
    /// <summary>
    /// Builds the MAUI app and attaches the Application and its Window to handlers over plain UIKit
    /// objects, then follows the window's page. A Shell is tracked through Navigated and
    /// CurrentItem changes; any other page is shown under its type name. Showing a page sends
    /// Disappearing to the previous one, records the page with the host, then raises NavigatedTo
    /// and Appearing through MAUI's internal methods.
    /// </summary>
    public abstract class MauiUIApplicationDelegate : UIResponder, IPlatformApplication
    {
        readonly System.Collections.Generic.HashSet<BindableObject> _watched = new();
        Page _shown;

        protected MauiUIApplicationDelegate() => Current = this;

        public static MauiUIApplicationDelegate Current { get; private set; }
        public IServiceProvider Services { get; protected set; }
        public IApplication Application { get; protected set; }
        public UIWindow Window { get; set; }

        protected abstract MauiApp CreateMauiApp();

        public virtual bool FinishedLaunching(UIApplication application, NSDictionary launchOptions)
        {
            var mauiApp = CreateMauiApp();
            Services = mauiApp.Services;
            IPlatformApplication.Current = this;
            var applicationContext = new MauiContext(Services);

            Application = Services.GetRequiredService<IApplication>();
            Connect(Application, new HostApplicationHandler(application), applicationContext);

            Window = new UIWindow();
            var windowContext = new MauiContext(Services.CreateScope().ServiceProvider);
            var window = Application.CreateWindow(new ActivationState(windowContext));
            Connect(window, new HostWindowHandler(Window), windowContext);

            Services.GetService<ILifecycleEventService>()?.InvokeEvents<iOSLifecycle.FinishedLaunching>(nameof(iOSLifecycle.FinishedLaunching), del => del(application, launchOptions));
            window.Created();
            if (window is Window mauiWindow)
                Watch(mauiWindow);
            return true;
        }

        public virtual void OnActivated(UIApplication application)
        {
            Application?.Windows.FirstOrDefault()?.Activated();
            Services?.GetService<ILifecycleEventService>()?.InvokeEvents<iOSLifecycle.OnActivated>(nameof(iOSLifecycle.OnActivated), del => del(application));
        }

        static void Connect(IElement element, IElementHandler handler, IMauiContext context)
        {
            handler.SetMauiContext(context);
            element.Handler = handler;
        }

        void Watch(Window window)
        {
            window.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(Microsoft.Maui.Controls.Window.Page))
                    ShowPage(window.Page);
            };
            ShowPage(window.Page);
        }

        void ShowPage(Page page)
        {
            if (page is Shell shell)
            {
                shell.Navigated += (_, _) => ShowShellPage(shell);
                ShowShellPage(shell);
            }
            else if (page != null)
                Show(page, page.GetType().Name);
        }

        // Shell tells Navigated only once the page it moved to exists, as the renderer would make it
        // when the current item changes.
        void Realize(Shell shell)
        {
            var item = shell.CurrentItem;
            var section = item?.CurrentItem;
            foreach (BindableObject element in new BindableObject[] { shell, item, section })
            {
                if (element != null && _watched.Add(element))
                    element.PropertyChanged += (_, e) =>
                    {
                        if (e.PropertyName == nameof(Shell.CurrentItem))
                            Realize(shell);
                    };
            }
            if (section?.CurrentItem != null)
                ((IShellContentController)section.CurrentItem).GetOrCreateContent();
        }

        void ShowShellPage(Shell shell)
        {
            Realize(shell);
            if (shell.CurrentPage != null)
                Show(shell.CurrentPage, shell.CurrentState?.Location?.ToString());
        }

        void Show(Page page, string route)
        {
            // A page already on screen is not shown again, so repeated Navigated or
            // PropertyChanged events raise Appearing only once.
            if (page == _shown)
                return;
            var previous = _shown;
            if (previous != null)
                SendDisappearing(previous);
            _shown = page;
            IosHost.Host.Show(page, route);
            // Every move is reported as NavigationType.Replace, with the page shown before as the
            // previous page.
            SendNavigatedTo(page, NavigatedTo(previous, NavigationType.Replace));
            SendAppearing(page);
        }

        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "SendAppearing")]
        static extern void SendAppearing(Page page);
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "SendDisappearing")]
        static extern void SendDisappearing(Page page);
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "SendNavigatedTo")]
        static extern void SendNavigatedTo(Page page, NavigatedToEventArgs args);
        [UnsafeAccessor(UnsafeAccessorKind.Constructor)]
        static extern NavigatedToEventArgs NavigatedTo(Page previousPage, NavigationType navigationType);

        sealed class HostApplicationHandler : ApplicationHandler
        {
            readonly UIApplication _application;
            public HostApplicationHandler(UIApplication application) => _application = application;
            protected override object CreatePlatformElement() => _application;
        }

        sealed class HostWindowHandler : WindowHandler
        {
            readonly UIWindow _window;
            public HostWindowHandler(UIWindow window) => _window = window;
            protected override object CreatePlatformElement() => _window;
        }
    }
}
