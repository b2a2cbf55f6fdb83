/*
 * Binds the native UAPreferenceCenterConfig class as a read-only managed object that exposes
 * display, identifier and options. Each getter sends the matching selector through objc_msgSend,
 * or through objc_msgSendSuper when IsDirectBinding is false. It then wraps the returned handle as
 * a managed object or a string. The two static construct methods let the runtime build a wrapper
 * for a handle that arrives from native code.
 */
using ObjCRuntime;
using Foundation;
using CoreGraphics;
using System.ComponentModel;
using System.Runtime.Versioning;
using System.Diagnostics.CodeAnalysis;
using CoreFoundation;

namespace ElnoNix {
	// @interface UAPreferenceCenterConfig : NSObject
	[RegisterAttribute("UAPreferenceCenterConfig", true)]
	public class UAPreferenceCenterConfig : NSObject, INSObjectFactory, INativeObject {
		/// <summary>
		/// Looked up once per type by class name; ClassHandle returns it so the runtime knows which
		/// native class this wrapper stands for.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("UAPreferenceCenterConfig");

		public override NativeHandle ClassHandle {
			get {return class_ptr;}
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected UAPreferenceCenterConfig (NSObjectFlag t) : base (t)
		{
			// This is true only when the runtime type is declared in the binding's own assembly; a
			// subclass from another assembly sends its messages to the superclass implementation
			// instead.
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal UAPreferenceCenterConfig (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		public static NSObject _Xamarin_ConstructNSObject (NativeHandle nativeHandle)
		{
			return new UAPreferenceCenterConfig (nativeHandle);
		}

		/// <summary>
		/// Unlike the method above, this one takes an owns flag: when it is true, the new wrapper
		/// is passed to Runtime.TryReleaseINativeObject before it is returned.
		/// </summary>
		public static INativeObject _Xamarin_ConstructINativeObject (NativeHandle nativeHandle, bool owns)
		{
			var ret = new UAPreferenceCenterConfig (nativeHandle);
			if (ret is not null && owns)
				Runtime.TryReleaseINativeObject (ret);
			return ret;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UAPreferenceConfigCommonDisplay Display {
			[Export ("display", ArgumentSemantic.Strong)]
			get {
				UAPreferenceConfigCommonDisplay ret;
				// Picks a direct or a super send as the constructor decided; either way
				// Runtime.GetNSObject maps the returned handle to a managed wrapper.
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UAPreferenceConfigCommonDisplay> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("display")));
				} else {
					ret = Runtime.GetNSObject<UAPreferenceConfigCommonDisplay> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("display")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string Identifier {
			[Export ("identifier")]
			get {
				if (IsDirectBinding) {
					// CFString.FromHandle turns the returned NSString handle into a .NET string on
					// every read, and nothing is cached.
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("identifier")));
				} else {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("identifier")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UAPreferenceCenterConfigOptions Options {
			[Export ("options", ArgumentSemantic.Strong)]
			get {
				UAPreferenceCenterConfigOptions ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UAPreferenceCenterConfigOptions> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("options")));
				} else {
					ret = Runtime.GetNSObject<UAPreferenceCenterConfigOptions> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("options")));
				}
				return ret;
			}
		}
	}
}
