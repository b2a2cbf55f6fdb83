/*
 * Lets managed code call a native Objective-C class whose static methods turn objects into JSON
 * data or strings, and strings back into objects. Each static method turns its arguments into
 * native handles and sends one message to the class object held in class_ptr. It then wraps the
 * returned handle as a managed NSData, NSObject or string. Instances keep no state of their own;
 * the constructors only set up the native handle and choose how later messages are sent.
 */
using System.ComponentModel;
using ObjCRuntime;
using Foundation;
using CoreFoundation;

namespace ElnoNix {
	[Register ("UAJSONUtils", true)]
	public partial class UAJSONUtils : NSObject {
		/// <summary>
		/// Looked up by name once, when the type is first used; every static method sends its
		/// message to this class object, so they are native class methods.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("UAJSONUtils");

		/// <summary>
		/// Returned to the runtime so that instances and subclasses map to this native class.
		/// </summary>
		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export ("init")]
		public UAJSONUtils () : base (NSObjectFlag.Empty)
		{
			// True only when the object's runtime type is defined in this binding's own assembly;
			// a managed subclass from another assembly gets false.
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				// For such subclasses, init is sent to the native superclass through SuperHandle,
				// so the native superclass implementation runs.
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// Lets a subclass skip the init message above and set up its native handle itself.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected UAJSONUtils (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native object that already exists instead of creating one.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal UAJSONUtils (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[Export ("dataWithObject:options:error:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static NSData DataWithObject (NSObject obj, NSObject options, NSObject error)
		{
			// All three arguments are required: GetNonNullHandle throws ArgumentNullException
			// naming the parameter, before any message is sent.
			var obj__handle__ = obj.GetNonNullHandle (nameof (obj));
			var options__handle__ = options.GetNonNullHandle (nameof (options));
			var error__handle__ = error.GetNonNullHandle (nameof (error));
			// A nil result from the native side comes back as null.
			return Runtime.GetNSObject<NSData> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (class_ptr, Selector.GetHandle ("dataWithObject:options:error:"), obj__handle__, options__handle__, error__handle__));
		}

		[Export ("objectWithString:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static NSObject ObjectWithString (string @string)
		{
			if (@string == null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (@string));
			// The managed string becomes a native string only for this call and is released right
			// after the result has been wrapped.
			var nsstring = CFString.CreateNative (@string);
			NSObject ret;
			ret = Runtime.GetNSObject (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (class_ptr, Selector.GetHandle ("objectWithString:"), nsstring));
			CFString.ReleaseNative (nsstring);
			return ret;
		}

		[Export ("objectWithString:options:error:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static NSObject ObjectWithString (string @string, NSObject options, NSObject error)
		{
			if (@string == null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (@string));
			// Both handle checks run before the native string is created, so a null options or
			// error throws before anything is allocated.
			var options__handle__ = options.GetNonNullHandle (nameof (options));
			var error__handle__ = error.GetNonNullHandle (nameof (error));
			var nsstring = CFString.CreateNative (@string);
			NSObject ret;
			ret = Runtime.GetNSObject (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (class_ptr, Selector.GetHandle ("objectWithString:options:error:"), nsstring, options__handle__, error__handle__));
			CFString.ReleaseNative (nsstring);
			return ret;
		}

		[Export ("stringWithObject:options:error:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string StringWithObject (NSObject obj, NSObject options, NSObject error)
		{
			var obj__handle__ = obj.GetNonNullHandle (nameof (obj));
			var options__handle__ = options.GetNonNullHandle (nameof (options));
			var error__handle__ = error.GetNonNullHandle (nameof (error));
			// CFString.FromHandle turns the returned native string into a managed string.
			return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (class_ptr, Selector.GetHandle ("stringWithObject:options:error:"), obj__handle__, options__handle__, error__handle__));
		}

		[Export ("stringWithObject:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string StringWithObject (NSObject obj)
		{
			var obj__handle__ = obj.GetNonNullHandle (nameof (obj));
			return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (class_ptr, Selector.GetHandle ("stringWithObject:"), obj__handle__));
		}
	}
}
