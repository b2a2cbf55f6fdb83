using System;
using Foundation;
using ObjCRuntime;
using UIKit;
using WebKit;

namespace AepServices {
	// @interface AEPFullscreenMessage (1) : NSObject <WKNavigationDelegate>
	[Category]
	[BaseType (typeof(AEPFullscreenMessage))]
	interface AEPFullscreenMessage_AEPServices_Swift_447 {
		// @optional -(void)webView:(WKWebView * _Nonnull)webView decidePolicyForNavigationAction:(WKNavigationAction * _Nonnull)navigationAction decisionHandler:(void (^ _Nonnull)(WKNavigationActionPolicy))decisionHandler __attribute__((objc_method_family("none")));
		[Export ("webView:decidePolicyForNavigationAction:decisionHandler:", ArgumentSemantic.Retain)]
		unsafe void WebView (WKWebView webView, WKNavigationAction navigationAction, Action<WKNavigationActionPolicy> decisionHandler);

		// @optional -(void)webView:(WKWebView * _Nonnull)webView didFinishNavigation:(WKNavigation * _Nonnull)navigation __attribute__((objc_method_family("none")));
		[Export ("webView:didFinishNavigation:", ArgumentSemantic.Retain)]
		void WebView (WKWebView webView, WKNavigation navigation);
	}

	// @interface AEPFullscreenMessage (7) : WKScriptMessageHandler
	[Category]
	[BaseType (typeof(AEPFullscreenMessage))]
	interface AEPFullscreenMessage_AEPServices_Swift_438 {
		// @optional -(void)userContentController:(WKUserContentController * _Nonnull)userContentController didReceiveScriptMessage:(WKScriptMessage * _Nonnull)message __attribute__((objc_method_family("none")));
		[Export ("userContentController:didReceiveScriptMessage:", ArgumentSemantic.Retain)]
		void UserContentController (WKUserContentController userContentController, WKScriptMessage message);
	}
}
