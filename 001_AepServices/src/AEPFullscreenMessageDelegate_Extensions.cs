/*
 * Extension method that relays the webViewDidFinishInitialLoading: callback to a
 * fullscreen-message delegate's native object by sending that Objective-C selector through the
 * receiver's handle.
 */
using AepServices;
using Foundation;
using ObjCRuntime;
using WebKit;

namespace AepServices {
	public static class AEPFullscreenMessageDelegate_Extensions {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void WebViewDidFinishInitialLoading (this IAEPFullscreenMessageDelegate This, WKWebView? webView)
		{
			// A null webView is rejected here, before any message is sent.
			var nfx_webView = webView.GetNonNullHandle (nameof (webView));
			ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("webViewDidFinishInitialLoading:"), nfx_webView);
		}
	}
}
