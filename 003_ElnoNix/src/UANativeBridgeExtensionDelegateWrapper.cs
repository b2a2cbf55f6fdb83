/*
 * Lets managed code call a native object that implements the bridge-extension delegate protocol.
 * Each method reads the receiver handle, turns its arguments into native handles, sends the
 * Objective-C selector through objc_msgSend and converts any reply back into a managed object. The
 * static factory lets the runtime build a wrapper around an existing handle.
 */
using System;
using System.Diagnostics;
using System.Runtime.Versioning;

using ObjCRuntime;
using Foundation;
using WebKit;
using UIKit;

namespace ElnoNix {
	internal sealed class UANativeBridgeExtensionDelegateWrapper : BaseWrapper, IUANativeBridgeExtensionDelegate {

		[Preserve (Conditional = true)]
		public UANativeBridgeExtensionDelegateWrapper (NativeHandle handle, bool owns)
			: base (handle, owns)
		{
		}

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export ("actionsMetadataForCommand:webView:")]
        public NSDictionary<NSString, NSString> ActionsMetadataForCommand (UAJavaScriptCommand command, WKWebView webView) {
            var this_handle = Handle;
            // Yields the native handle and rejects a null argument, reporting the given parameter
            // name.
            var command__handle = command.GetNonNullHandle ("command");
            var webView__handle = webView.GetNonNullHandle ("webView");
            // Wraps the returned native dictionary pointer as a managed NSDictionary, reusing the
            // managed peer if one is already registered for that pointer.
            return Runtime.GetNSObject<NSDictionary<NSString, NSString>> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle (this_handle, Selector.GetHandle ("actionsMetadataForCommand:webView:"), command__handle, webView__handle))!;
        }

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export ("extendJavaScriptEnvironment:webView:completionHandler:")]
        public unsafe void ExtendJavaScriptEnvironment (UAJavaScriptEnvironmentProtocol js, WKWebView webView, [BlockProxy (typeof (ObjCRuntime.Trampolines.NIDAction))] Action completionHandler) {
            var this_handle = Handle;
            var js__handle = js.GetNonNullHandle ("js");
            var webView__handle = webView.GetNonNullHandle ("webView");
            // The null check runs before the block is created, so a null handler never reaches
            // native code.
            if (completionHandler is null)
                ObjCRuntime.ThrowHelper.ThrowArgumentNullException ("completionHandler");
            // Turns the managed Action into an Objective-C block so native code can invoke it as
            // the completion handler.
            var block_completionHandler = ObjCRuntime.Trampolines.SDAction.CreateBlock (completionHandler);
            try {
                // Passes the block by address because the native side expects a block pointer, not
                // a managed delegate.
                ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (this_handle, Selector.GetHandle ("extendJavaScriptEnvironment:webView:completionHandler:"), js__handle, webView__handle, (IntPtr) (&block_completionHandler));
            } finally {
                // Releases the block after the send returns, even if it throws; native code that
                // calls the handler later must keep its own copy.
                block_completionHandler.Dispose ();
            }
        }

		/// <summary>
		/// The owns flag is passed to BaseWrapper unchanged.
		/// </summary>
		public static new INativeObject? _Xamarin_ConstructINativeObject (NativeHandle nativeHandle, bool owns)
		{
			return new UANativeBridgeExtensionDelegateWrapper(nativeHandle, owns);
		}

    }
}
