/*
 * Wraps a native preference-center config item handle behind the item interface, answering each
 * property by sending its selector to the handle. The static factory builds a wrapper around an
 * existing handle and passes the ownership flag on to the base.
 */
using System;

using Foundation;
using ObjCRuntime;
using CoreFoundation;

namespace ElnoNix {
	// @protocol UAPreferenceCenterConfigItem
	
	internal sealed class UAPreferenceCenterConfigItemWrapper : BaseWrapper, IUAPreferenceCenterConfigItem {
	
		[Preserve (Conditional = true)]
		public UAPreferenceCenterConfigItemWrapper (NativeHandle handle, bool owns) : base (handle, owns)
		{
		}	
	
		// @required @property (readonly, nonatomic) enum UAPreferenceCenterConfigItemType type;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public UAPreferenceCenterConfigItemType Type {
			[Export ("type")]
			get {
				// The native unsigned result is cast straight to the enum, so a value with no
				// declared member still casts without error.
				return (UAPreferenceCenterConfigItemType) ApiDefinitions.Messaging.UIntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("type"));
			}
		}

		// @required @property (readonly, copy, nonatomic) NSString * identifier;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public string Identifier {
			[Export ("identifier")]
			get {
				return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("identifier")));
			}
		}
		public static INativeObject _Xamarin_ConstructINativeObject (NativeHandle nativeHandle, bool owns) {
			return new UAPreferenceCenterConfigItemWrapper (nativeHandle, owns);
		}
	}
}
