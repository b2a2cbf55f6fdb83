/*
 * Backs the cross-platform PDF view on iOS with a WebKit web view that loads the view's Uri every
 * time the mapper reports a change to it.
 */
using Foundation;
using Microsoft.Maui.Handlers;
using SyleVel.LorsaRio.MobileApps.Core.Controls;
using WebKit;

namespace SyleVel.LorsaRio.MobileApps.Core.Platforms.iOS.Handlers
{
    /// <summary>
    /// Shows the PDF file at the view's Uri in a web view.
    /// </summary>
    public class PDFViewHandler : ViewHandler<IPDFView, WKWebView>
    {
        /// <summary>
        /// Built on the base ViewMapper so the standard view properties still map; only Uri is
        /// added.
        /// </summary>
        public static readonly IPropertyMapper<IPDFView, PDFViewHandler> PDFViewMapper = new PropertyMapper<IPDFView, PDFViewHandler>(ViewMapper)
        {
            [nameof(IPDFView.Uri)] = MapUri,
        };

        public PDFViewHandler() : base(PDFViewMapper)
        {
        }

        protected override WKWebView CreatePlatformView() => new WKWebView();

        private static void MapUri(PDFViewHandler handler, IPDFView view)
        {
            if (!string.IsNullOrEmpty(view.Uri))
                handler.PlatformView.LoadRequest(new NSUrlRequest(new NSUrl(view.Uri.Contains("://") ? view.Uri : "file://" + view.Uri)));
        }
    }
}
