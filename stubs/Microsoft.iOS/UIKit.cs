// Stand-in for UIKit (Microsoft.iOS): the application object (whose Main plays the phone, see
// UIApplication.Main), the device, views and controllers the app's handlers use, fonts, images
// and a PDF renderer that writes real PDF files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using CoreGraphics;
using Foundation;

namespace UIKit
{
    public enum UIBackgroundFetchResult
    {
        NewData = 0,
        NoData = 1,
        Failed = 2,
    }

    [Flags]
    public enum UIUserNotificationType : ulong
    {
        None = 0,
        Badge = 1,
        Sound = 2,
        Alert = 4,
    }

    public class UIUserNotificationSettings : NSObject
    {
        public UIUserNotificationSettings(UIUserNotificationType types) => Types = types;
        public UIUserNotificationType Types { get; }
    }

    public class UIResponder : NSObject
    {
        /// <summary>Hides the keyboard; nothing is on screen, so there is none to hide.</summary>
        public virtual bool ResignFirstResponder() => true;
    }

    public class UIView : UIResponder { }

    public class UIWindow : UIView { }

    public class UIScrollView : UIView
    {
        public CGSize ContentSize { get; set; }
    }

    public class UITextField : UIView
    {
        public UIView InputAccessoryView { get; set; }
    }

    public class UIToolbar : UIView { }

    public class UIGestureRecognizer : NSObject
    {
        public bool Enabled { get; set; } = true;
    }

    public class UIViewController : UIResponder
    {
        public virtual void ViewDidLoad() { }
    }

    public class UINavigationController : UIViewController
    {
        public UIGestureRecognizer InteractivePopGestureRecognizer { get; } = new();
    }

    public class UIImage : NSObject { }

    public class UIFont : NSObject
    {
        UIFont(double size) => PointSize = size;
        public double PointSize { get; }
        public static UIFont SystemFontOfSize(double size) => new(size);
    }

    public class UIDevice : NSObject
    {
        public static UIDevice CurrentDevice { get; } = new();
        public string SystemVersion => IosHost.HostSettings.SystemVersion;

        public bool CheckSystemVersion(int major, int minor) =>
            Version.Parse(SystemVersion) >= new Version(major, minor);
    }

    public class UIApplication : UIResponder
    {
        public static UIApplication SharedApplication { get; private set; }

        /// <summary>Notification settings before iOS 10: what the user granted, as the host is set.</summary>
        public UIUserNotificationSettings CurrentUserNotificationSettings =>
            new(IosHost.HostSettings.PermissionFor("PostNotifications") == Microsoft.Maui.ApplicationModel.PermissionStatus.Granted
                ? UIUserNotificationType.Alert | UIUserNotificationType.Badge | UIUserNotificationType.Sound
                : UIUserNotificationType.None);

        /// <summary>Hands the URL to the system; the host records it (IosHost.Host.Opened).</summary>
        public bool OpenUrl(NSUrl url)
        {
            IosHost.Host.Open(url.ToString());
            // Returns true for any URL, where UIKit returns false when nothing on the device can
            // open it.
            return true;
        }

        /// <summary>
        /// Plays the phone: creates the app delegate, calls FinishedLaunching and OnActivated,
        /// then runs the main-thread loop until the process is stopped.
        /// </summary>
        public static void Main(string[] args, string principalClassName, Type delegateType)
        {
            var loop = IosHost.Host.StartMainLoop();
            var application = SharedApplication = new UIApplication();
            // args and principalClassName are ignored here, and the delegate type must derive from
            // MauiUIApplicationDelegate or this cast throws, whereas UIKit takes any
            // UIApplicationDelegate type.
            var appDelegate = (Microsoft.Maui.MauiUIApplicationDelegate)Activator.CreateInstance(delegateType);
            loop.Post(() =>
            {
                appDelegate.FinishedLaunching(application, new NSDictionary());
                appDelegate.OnActivated(application);
            });
            loop.Run();
        }
    }

    public class UIGraphicsPdfRendererFormat : NSObject
    {
        public static UIGraphicsPdfRendererFormat DefaultFormat => new();
    }

    /// <summary>One PDF being drawn: pages of text runs at points from the top left.</summary>
    public class UIGraphicsPdfRendererContext : NSObject
    {
        [ThreadStatic] internal static UIGraphicsPdfRendererContext Current;
        internal readonly List<StringBuilder> Pages = new();

        public void BeginPage() => Pages.Add(new StringBuilder());

        internal void DrawText(string text, double size, CGPoint point)
        {
            if (Pages.Count == 0)
                BeginPage();
            var escaped = text.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
            Pages[^1].Append(string.Format(CultureInfo.InvariantCulture,
                "BT /F1 {0} Tf 1 0 0 -1 {1} {2} Tm ({3}) Tj ET\n", size, point.X, point.Y + size, escaped));
        }
    }

    public class UIGraphicsPdfRenderer : NSObject
    {
        readonly CGRect _bounds;

        /// <summary>
        /// format is ignored in this stub; only the bounds shape the pages.
        /// </summary>
        public UIGraphicsPdfRenderer(CGRect bounds, UIGraphicsPdfRendererFormat format) => _bounds = bounds;

        public NSData CreatePdf(Action<UIGraphicsPdfRendererContext> actions)
        {
            var context = new UIGraphicsPdfRendererContext();
            var previous = UIGraphicsPdfRendererContext.Current;
            UIGraphicsPdfRendererContext.Current = context;
            try { actions(context); }
            finally { UIGraphicsPdfRendererContext.Current = previous; }
            return new NSData(Write(context.Pages));
        }

        // PDF space runs upward from the bottom; each page flips it so points count from the top.
        byte[] Write(List<StringBuilder> pages)
        {
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                null,
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
            };
            var kids = new List<string>();
            foreach (var page in pages)
            {
                var content = string.Format(CultureInfo.InvariantCulture, "1 0 0 -1 0 {0} cm\n", _bounds.Height) + page;
                objects.Add($"<< /Length {Encoding.Latin1.GetByteCount(content)} >>\nstream\n{content}endstream");
                objects.Add(string.Format(CultureInfo.InvariantCulture,
                    "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] /Resources << /Font << /F1 3 0 R >> >> /Contents {2} 0 R >>",
                    _bounds.Width, _bounds.Height, objects.Count));
                kids.Add($"{objects.Count} 0 R");
            }
            objects[1] = $"<< /Type /Pages /Kids [{string.Join(" ", kids)}] /Count {kids.Count} >>";

            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (var i = 0; i < objects.Count; i++)
            {
                offsets.Add(Encoding.Latin1.GetByteCount(pdf.ToString()));
                pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            var xref = Encoding.Latin1.GetByteCount(pdf.ToString());
            pdf.Append($"xref\n0 {objects.Count + 1}\n0000000000 65535 f \n");
            foreach (var offset in offsets)
                pdf.Append($"{offset:D10} 00000 n \n");
            pdf.Append($"trailer\n<< /Size {objects.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return Encoding.Latin1.GetBytes(pdf.ToString());
        }
    }
}
