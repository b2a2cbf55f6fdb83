/*
 * Sends native messages that remove a named attribute or set one to a date, number or string
 * value. An instance comes from the parameterless constructor or from the static Mutations
 * factory, which messages the class object. Each method checks its arguments before creating any
 * native string. It then turns the attribute name into a native string for the length of one send
 * and dispatches to Handle or SuperHandle according to IsDirectBinding.
 */
using System.ComponentModel;
using ApiDefinitions;
using ObjCRuntime;
using Foundation;
namespace ElnoNix {
	[Register ("UAAttributeMutations", true)]
	public class UAAttributeMutations : NSObject, INSObjectFactory {
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("UAAttributeMutations");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public UAAttributeMutations () : base (NSObjectFlag.Empty)
		{
			// Must be set before the init send, because it picks between Handle and SuperHandle.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		protected UAAttributeMutations (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal UAAttributeMutations (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("mutations")]
		public unsafe static UAAttributeMutations Mutations ()
		{
			// This class-level factory is sent to class_ptr, and its result is null if the native
			// side returns nil.
			return Runtime.GetNSObject<UAAttributeMutations> (Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("mutations")));
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("removeAttribute:")]
		public virtual void RemoveAttribute (string attribute)
		{
			// Checked first, so a null name throws before a native string is allocated.
			if (attribute is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (attribute));
			var nsstr_attribute = CoreFoundation.CFString.CreateNative (attribute);
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("removeAttribute:"), nsstr_attribute);
			} else {
				Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("removeAttribute:"), nsstr_attribute);
			}
			CoreFoundation.CFString.ReleaseNative (nsstr_attribute);
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("setDate:forAttribute:")]
		public virtual void SetDate (NSDate date, string forAttribute)
		{
			// GetNonNullHandle throws ArgumentNullException naming date when it is null. Because
			// it runs before the name check, a call with both arguments null reports date.
			var __handle__ = date.GetNonNullHandle (nameof (date));
			if (forAttribute is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (forAttribute));
			// Only the name needs a native string; the date is passed by its existing handle and
			// needs no release.
			var nsstr_forAttribute = CoreFoundation.CFString.CreateNative (forAttribute);
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("setDate:forAttribute:"), __handle__, nsstr_forAttribute);
			} else {
				Messaging.void_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, Selector.GetHandle ("setDate:forAttribute:"), __handle__, nsstr_forAttribute);
			}
			CoreFoundation.CFString.ReleaseNative (nsstr_forAttribute);
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("setNumber:forAttribute:")]
		public virtual void SetNumber (NSNumber number, string forAttribute)
		{
			// Same order as SetDate: the number is checked and its handle taken before the name is
			// checked, and only the name string is created and released.
			var __handle__ = number.GetNonNullHandle (nameof (number));
			if (forAttribute is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (forAttribute));
			var nsstr_forAttribute = CoreFoundation.CFString.CreateNative (forAttribute);
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("setNumber:forAttribute:"), __handle__, nsstr_forAttribute);
			} else {
				Messaging.void_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, Selector.GetHandle ("setNumber:forAttribute:"), __handle__, nsstr_forAttribute);
			}
			CoreFoundation.CFString.ReleaseNative (nsstr_forAttribute);
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("setString:forAttribute:")]
		public virtual void SetString (string @string, string forAttribute)
		{
			// Both strings are checked before either native string is made, so a throw on the
			// second argument leaves nothing to release.
			if (@string is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (@string));
			if (forAttribute is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (forAttribute));
			var nsstr_string = CoreFoundation.CFString.CreateNative (@string);
			var nsstr_forAttribute = CoreFoundation.CFString.CreateNative (forAttribute);
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("setString:forAttribute:"), nsstr_string, nsstr_forAttribute);
			} else {
				Messaging.void_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, Selector.GetHandle ("setString:forAttribute:"), nsstr_string, nsstr_forAttribute);
			}
			// Released in creation order after the send; any change here must keep one release for
			// each CreateNative.
			CoreFoundation.CFString.ReleaseNative (nsstr_string);
			CoreFoundation.CFString.ReleaseNative (nsstr_forAttribute);
		}
		public static NSObject _Xamarin_ConstructNSObject (NativeHandle nativeHandle)
		{
			return new ElnoNix.UAAttributeMutations (nativeHandle);
		}
		public static INativeObject _Xamarin_ConstructINativeObject (NativeHandle nativeHandle, bool owns)
		{
			// When owns is true, the new wrapper is passed to TryReleaseINativeObject, so the
			// reference handed over by the caller is not kept twice.
			var ret = new ElnoNix.UAAttributeMutations (nativeHandle);
			if (ret is not null && owns)
				ObjCRuntime.Runtime.TryReleaseINativeObject (ret);
			return ret;
		}
	}
}
