/*
 * Serves as the base for managed implementations of the native UANativeBridgeExtensionDelegate
 * protocol. Through it a subclass can attach metadata to JavaScript commands from a WKWebView and
 * extend the web view's JavaScript environment. Both methods are optional, so a subclass overrides
 * only the ones it needs. IsDirectBinding is always false, so native calls reach those overrides.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Foundation;
using ObjCRuntime;
using WebKit;

namespace ElnoNix {
	// @protocol UANativeBridgeExtensionDelegate <NSObject>
	[Protocol]
	[Register ("ApiDefinitions__ElnoNix_UANativeBridgeExtensionDelegate", false)]
	[Model]
	public abstract class UANativeBridgeExtensionDelegate : NSObject, IUANativeBridgeExtensionDelegate {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected UANativeBridgeExtensionDelegate () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			// The base construction skips the default allocation so the object is created only by
			// this init sent to the superclass. InitializeHandle then adopts the handle it
			// returns.
			InitializeHandle ((NativeHandle) ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected UANativeBridgeExtensionDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal UANativeBridgeExtensionDelegate (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		// @optional -(NSDictionary<NSString *,NSString *> * _Nullable)actionsMetadataForCommand:(UAJavaScriptCommand * _Nonnull)command webView:(WKWebView * _Nonnull)webView;
		[Export ("actionsMetadataForCommand:webView:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSDictionary<NSString, NSString> ActionsMetadataForCommand (UAJavaScriptCommand command, WKWebView webView)
		{
			// An override returns string-to-string metadata for the command; the base version only
			// throws, so overrides must not call it.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(void)extendJavaScriptEnvironment:(id<UAJavaScriptEnvironmentProtocol> _Nonnull)js webView:(WKWebView * _Nonnull)webView completionHandler:(void (^ _Nonnull)(void))completionHandler;
		[Export ("extendJavaScriptEnvironment:webView:completionHandler:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ExtendJavaScriptEnvironment (UAJavaScriptEnvironmentProtocol js, WKWebView webView, [BlockProxy (typeof (ObjCRuntime.Trampolines.NIDAction))] Action completionHandler)
		{
			// An override must invoke completionHandler once it has finished changing the
			// environment. Calling base throws instead of completing, so completionHandler would
			// then never be run.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
	}
}
