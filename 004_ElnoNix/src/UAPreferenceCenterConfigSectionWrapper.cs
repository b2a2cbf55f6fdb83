/*
 * Wraps a native config section handle behind the section interface; Type and Identifier each send
 * their selector to the handle on every read, with nothing cached, and the static factory builds a
 * wrapper from a handle and ownership flag.
 */
using System;

using Foundation;
using ObjCRuntime;
using CoreFoundation;

namespace ElnoNix {
	// @protocol UAPreferenceCenterConfigSection
	
	internal sealed class UAPreferenceCenterConfigSectionWrapper : BaseWrapper, IUAPreferenceCenterConfigSection {
	
		[Preserve (Conditional = true)]
		public UAPreferenceCenterConfigSectionWrapper (NativeHandle handle, bool owns) : base (handle, owns)
		{
		}	
	
		// @required @property (readonly, nonatomic) enum UAPreferenceCenterConfigSectionType type;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public UAPreferenceCenterConfigSectionType Type {
			[Export ("type")]
			get {
				// For example, a native 1 becomes LabeledSectionBreak and 0 becomes Common.
				return (UAPreferenceCenterConfigSectionType) ApiDefinitions.Messaging.UIntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("type"));
			}
		}

		// @required @property (readonly, copy, nonatomic) NSString * identifier;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public string Identifier {
			[Export ("identifier")]
			get {
				// The returned NSString handle is turned into a managed string anew on each read.
				return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("identifier")));
			}
		}
		public static INativeObject _Xamarin_ConstructINativeObject (NativeHandle nativeHandle, bool owns) {
			return new UAPreferenceCenterConfigSectionWrapper (nativeHandle, owns);
		}
	}
}
