/*
 * Forwards OpenPreferenceCenter to a native delegate handle: the managed ID is checked, converted
 * to a native string for the duration of the call, and the BOOL reply is mapped back to bool.
 */
using Foundation;
using ObjCRuntime;
using CoreFoundation;

namespace ElnoNix {
	// @protocol UAPreferenceCenterOpenDelegate
	
	internal sealed class UAPreferenceCenterOpenDelegateWrapper : BaseWrapper, IUAPreferenceCenterOpenDelegate {
	
		[Preserve (Conditional = true)]
		public UAPreferenceCenterOpenDelegateWrapper (NativeHandle handle, bool owns) : base (handle, owns)
		{
		}	
	
		// @required -(BOOL)openPreferenceCenter:(NSString * _Nonnull)preferenceCenterID;
		[Export ("openPreferenceCenter:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool OpenPreferenceCenter (string preferenceCenterID)
		{
			// Checked before any native string is created, so a null ID throws without allocating.
			if (preferenceCenterID is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (preferenceCenterID));
			NativeHandle nsbfpreferenceCenterIDCaptured;
			nsbfpreferenceCenterIDCaptured = CFString.CreateNative (preferenceCenterID);
			byte __ret = ApiDefinitions.Messaging.bool_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("openPreferenceCenter:"), nsbfpreferenceCenterIDCaptured);
			// Released only after the message returns, since the native call reads the string.
			CFString.ReleaseNative (nsbfpreferenceCenterIDCaptured);
			return __ret != 0;
		}
		public static INativeObject _Xamarin_ConstructINativeObject (NativeHandle nativeHandle, bool owns) {
			return new UAPreferenceCenterOpenDelegateWrapper (nativeHandle, owns);
		}
	}
}
