/*
 * Wraps a native condition handle behind the condition interface; its one property sends type on
 * each read, and the static factory builds a wrapper from an existing handle and ownership flag.
 */
using System;

using Foundation;
using ObjCRuntime;
using CoreFoundation;

namespace ElnoNix {
	// @protocol UAPreferenceConfigCondition
	
	internal sealed class UAPreferenceConfigConditionWrapper : BaseWrapper, IUAPreferenceConfigCondition {
	
		[Preserve (Conditional = true)]
		public UAPreferenceConfigConditionWrapper (NativeHandle handle, bool owns) : base (handle, owns)
		{
		}	
	
		// @required @property (readonly, nonatomic) enum UAPreferenceCenterConfigConditionType type;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public UAPreferenceCenterConfigConditionType Type {
			[Export ("type")]
			get {
				// UAPreferenceCenterConfigConditionTypeNotificationOptIn is member 0; other native
				// values still cast without error.
				return (UAPreferenceCenterConfigConditionType) ApiDefinitions.Messaging.UIntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("type"));
			}
		}
		public static INativeObject _Xamarin_ConstructINativeObject (NativeHandle nativeHandle, bool owns) {
			return new UAPreferenceConfigConditionWrapper (nativeHandle, owns);
		}
	}
}
