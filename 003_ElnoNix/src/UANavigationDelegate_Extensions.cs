/*
 * Adds a CloseWindow extension to any IUANavigationDelegate; it sends closeWindow: straight to the
 * object's native handle, passing animated as 1 or 0.
 */
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using SpriteKit;
using UIKit;
using WebKit;

namespace ElnoNix {
	public static class UANavigationDelegate_Extensions {
		// -(void)closeWindow:(BOOL)animated;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void CloseWindow (this IUANavigationDelegate This, bool animated)
		{
			ApiDefinitions.Messaging.void_objc_msgSend_bool (((INativeObject) This).Handle, Selector.GetHandle ("closeWindow:"), animated ? (byte) 1 : (byte) 0);
		}
	}
}
