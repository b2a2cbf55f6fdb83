// Stand-in for MAUI's iOS Shell renderers (Microsoft.Maui.Controls on net10.0-ios) and the
// compatibility WkWebViewRenderer (Microsoft.Maui.Controls.Compatibility on iOS) that the app's
// handlers derive from. Nothing is drawn; the host shows pages itself (MauiUIApplicationDelegate).
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Platform;
using Microsoft.Maui.Controls.Platform.Compatibility;
using UIKit;

namespace Microsoft.Maui.Controls.Platform.Compatibility
{
    public interface IShellContext
    {
        Shell Shell { get; }
    }

    public interface IShellSectionRenderer { }

    public class ShellSectionRenderer : UINavigationController, IShellSectionRenderer
    {
        public ShellSectionRenderer(IShellContext context) => Context = context;
        protected IShellContext Context { get; }
    }
}

namespace Microsoft.Maui.Controls.Handlers.Compatibility
{
    // On iOS the Shell's handler: the app registers it with AddHandler. The host shows Shell pages
    // itself, so it keeps its Shell and context and draws nothing.
    public class ShellRenderer : UIViewController, IShellContext, IElementHandler
    {
        public Shell Shell { get; set; }
        public IMauiContext MauiContext { get; private set; }
        public IElement VirtualView => Shell;
        public object PlatformView => this;

        public void SetMauiContext(IMauiContext mauiContext) => MauiContext = mauiContext;
        public void SetVirtualView(IElement view) => Shell = (Shell)view;
        public void UpdateValue(string property) { }
        public void Invoke(string command, object args = null) { }
        public void DisconnectHandler() => Shell = null;

        protected virtual IShellSectionRenderer CreateShellSectionRenderer(ShellSection shellSection) =>
            new ShellSectionRenderer(this);
    }
}

namespace Microsoft.Maui.Controls.Compatibility.Platform.iOS
{
    public class WkWebViewRenderer : WebKit.WKWebView
    {
        public VisualElement Element { get; private set; }

        public void SetElement(VisualElement element)
        {
            var old = Element;
            Element = element;
            OnElementChanged(new VisualElementChangedEventArgs(old, element));
        }

        protected virtual void OnElementChanged(VisualElementChangedEventArgs e) { }
    }
}
