// Stand-in for MAUI's iOS lifecycle events (Microsoft.Maui on net10.0-ios): AddiOS and the
// FinishedLaunching/OnActivated events, raised by MauiUIApplicationDelegate.
using System;
using Foundation;
using UIKit;

namespace Microsoft.Maui.LifecycleEvents
{
    /// <summary>
    /// Delegate types and builder extensions that register iOS lifecycle handlers under the
    /// delegate's name on the shared lifecycle builder.
    /// </summary>
    public static class iOSLifecycle
    {
        public delegate bool FinishedLaunching(UIApplication application, NSDictionary launchOptions);
        public delegate void OnActivated(UIApplication application);
    }

    public interface IiOSLifecycleBuilder : ILifecycleBuilder { }

    public static class iOSLifecycleExtensions
    {
        public static ILifecycleBuilder AddiOS(this ILifecycleBuilder builder, Action<IiOSLifecycleBuilder> configureDelegate)
        {
            configureDelegate?.Invoke(new LifecycleBuilder(builder));
            return builder;
        }

        class LifecycleBuilder : IiOSLifecycleBuilder
        {
            readonly ILifecycleBuilder _builder;
            public LifecycleBuilder(ILifecycleBuilder builder) => _builder = builder;
            public void AddEvent<TDelegate>(string eventName, TDelegate action) where TDelegate : Delegate => _builder.AddEvent(eventName, action);
        }
    }

    public static class iOSLifecycleBuilderExtensions
    {
        public static IiOSLifecycleBuilder FinishedLaunching(this IiOSLifecycleBuilder lifecycle, iOSLifecycle.FinishedLaunching del) =>
            Add(lifecycle, nameof(iOSLifecycle.FinishedLaunching), del);

        public static IiOSLifecycleBuilder OnActivated(this IiOSLifecycleBuilder lifecycle, iOSLifecycle.OnActivated del) =>
            Add(lifecycle, nameof(iOSLifecycle.OnActivated), del);

        static IiOSLifecycleBuilder Add<TDelegate>(IiOSLifecycleBuilder lifecycle, string eventName, TDelegate del) where TDelegate : Delegate
        {
            lifecycle.AddEvent(eventName, del);
            return lifecycle;
        }
    }
}
