/*
 * Extension method that delivers the urlLoaded:byMessage: callback to a messaging delegate's
 * native object, passing the URL and the showable message as native handles.
 */
using AepServices;
using Foundation;
using ObjCRuntime;
using WebKit;

namespace AepServices {
	public static class AEPMessagingDelegate_Extensions {

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void UrlLoaded (this IAEPMessagingDelegate This, NSUrl? url, IAEPShowable message)
		{
			var nfx_url = url.GetNonNullHandle (nameof (url));
			// Both arguments must be non-null; url is checked first, so it is reported when both
			// are missing.
			var nfx_message = message.GetNonNullHandle (nameof (message));
			ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_NativeHandle (This.Handle, Selector.GetHandle ("urlLoaded:byMessage:"), nfx_url, nfx_message);
		}
	}
}
