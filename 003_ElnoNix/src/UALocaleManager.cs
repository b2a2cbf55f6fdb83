/*
 * Wraps a native locale manager so managed code can read, set and clear its current locale, and
 * read two string constants from the native class. It has no public constructor, so instances come
 * from existing native objects through the handle constructor, or from subclasses. Each instance
 * member sends one message, either directly or to the superclass, as IsDirectBinding decides.
 */
using System.ComponentModel;
using ObjCRuntime;
using Foundation;
using CoreFoundation;

namespace ElnoNix {
	[Register ("UALocaleManager", true)]
	public partial class UALocaleManager : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("UALocaleManager");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected UALocaleManager (NSObjectFlag t) : base (t)
		{
			// Lets a subclass set up its own native object without an init message.
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal UALocaleManager (NativeHandle handle) : base (handle)
		{
			// Wraps an existing native manager; since there is no init constructor, this and the
			// NSObjectFlag constructor are the only ways to build an instance.
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[Export ("clearLocale")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ClearLocale ()
		{
			if (IsDirectBinding) {
				ApiDefinitions.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("clearLocale"));
			} else {
				// A subclass from another assembly reaches the superclass implementation through
				// SuperHandle.
				ApiDefinitions.Messaging.void_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("clearLocale"));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSLocale CurrentLocale {
			[Export ("currentLocale", ArgumentSemantic.Copy)]
			get {
				NSLocale ret;
				if (IsDirectBinding) {
					// Fetched from the native object on every read; a nil locale comes back as
					// null.
					ret = Runtime.GetNSObject<NSLocale> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("currentLocale")));
				} else {
					ret = Runtime.GetNSObject<NSLocale> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("currentLocale")));
				}
				return ret;
			}
			[Export ("setCurrentLocale:", ArgumentSemantic.Copy)]
			set {
				// null cannot be assigned: GetNonNullHandle throws ArgumentNullException before
				// any message is sent.
				var handle = value.GetNonNullHandle (nameof (value));

				if (IsDirectBinding) {
					ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setCurrentLocale:"), handle);
				} else {
					ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setCurrentLocale:"), handle);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string LocaleEventKey {
			[Export ("localeEventKey")]
			get {
				// Read from the class object on every access and turned into a managed string;
				// nothing is cached on the managed side.
				return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("localeEventKey")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string LocaleUpdatedEvent {
			[Export ("localeUpdatedEvent")]
			get {
				// Fetched from the class object each time, like LocaleEventKey.
				return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("localeUpdatedEvent")));
			}
		}
	}
}
