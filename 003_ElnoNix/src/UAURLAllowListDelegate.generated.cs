/*
 * Wraps a native object that implements the URL allow-list delegate protocol, so managed code can
 * call its allowURL:scope: method.
 */
using ObjCRuntime;

namespace ElnoNix {
	
	internal sealed class UAURLAllowListDelegateWrapper : global::ObjCRuntime.BaseWrapper, global::ElnoNix.IUAURLAllowListDelegate {
		[global::Foundation.Preserve (Conditional = true)]
		public UAURLAllowListDelegateWrapper (global::ObjCRuntime.NativeHandle handle, bool owns)
			: base (handle, owns)
		{
		}
		
		/// <summary>
		/// Throws if url is null. The scope is cast to nuint, and any nonzero native result is
		/// returned as true.
		/// </summary>
		[global::Foundation.Export ("allowURL:scope:")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public bool Scope (global::Foundation.NSUrl url, global::ElnoNix.UAURLAllowListScope scope)
		{
			var __arg0 = url.GetNonNullHandle (nameof (url));
			return global::ApiDefinitions.Messaging.bool_objc_msgSend_NativeHandle_UIntPtr (this.Handle, Selector.GetHandle ("allowURL:scope:"), __arg0, (nuint) scope) != 0;
		}
		public static global::ObjCRuntime.INativeObject _Xamarin_ConstructINativeObject (global::ObjCRuntime.NativeHandle nativeHandle, bool owns)
		{
			return new UAURLAllowListDelegateWrapper (nativeHandle, owns);
		}
	}
}
