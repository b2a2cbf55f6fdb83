/*
 * Wraps a native class that holds a string-to-string map of identifiers, with typed accessors for
 * an advertising ID, a vendor ID and a tracking flag. Instances come from the parameterless or
 * dictionary constructors, or from the two static factories, which message the class object rather
 * than an instance. Instance members send to Handle or SuperHandle according to IsDirectBinding,
 * which every constructor sets first. Strings cross as native strings that are created before each
 * send and released after it. MaxCount and MaxCharacterCount are read from the class itself.
 */
using System;
using System.ComponentModel;
using ApiDefinitions;
using ObjCRuntime;
using Foundation;
namespace ElnoNix {
	[Register ("UAAssociatedIdentifiers", true)]
	public class UAAssociatedIdentifiers : NSObject, INSObjectFactory {
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("UAAssociatedIdentifiers");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public UAAssociatedIdentifiers () : base (NSObjectFlag.Empty)
		{
			// Set before the init message because it decides which handle receives that message.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		protected UAAssociatedIdentifiers (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal UAAssociatedIdentifiers (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[Export ("initWithIdentifiers:")]
		[DesignatedInitializer]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public UAAssociatedIdentifiers (NSDictionary<NSString, NSString> identifiers)
			: base (NSObjectFlag.Empty)
		{
			// GetHandle, unlike GetNonNullHandle, does not throw on null, so a null dictionary is
			// sent as a zero handle.
			var __handle__ = identifiers.GetHandle ();
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("initWithIdentifiers:"), __handle__), "initWithIdentifiers:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("initWithIdentifiers:"), __handle__), "initWithIdentifiers:");
			}
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("identifiers")]
		public unsafe static UAAssociatedIdentifiers Identifiers ()
		{
			// Sent to class_ptr, so no IsDirectBinding branch applies. GetNSObject returns the
			// managed wrapper for the native result, or null when the native side returns nil.
			return Runtime.GetNSObject<UAAssociatedIdentifiers> (Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("identifiers")));
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("identifiersWithDictionary:")]
		public unsafe static UAAssociatedIdentifiers Identifiers (NSDictionary<NSString, NSString> identifiers)
		{
			var __handle__ = identifiers.GetHandle ();
			return Runtime.GetNSObject<UAAssociatedIdentifiers> (Messaging.NativeHandle_objc_msgSend_NativeHandle (class_ptr, Selector.GetHandle ("identifiersWithDictionary:"), __handle__));
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("setIdentifier:forKey:")]
		public virtual void SetIdentifier (string identifier, string key)
		{
			// Only key is checked. A null identifier becomes a zero native handle through
			// CreateNative and is sent as such.
			if (key is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (key));
			var nsstr_identifier = CoreFoundation.CFString.CreateNative (identifier);
			var nsstr_key = CoreFoundation.CFString.CreateNative (key);
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("setIdentifier:forKey:"), nsstr_identifier, nsstr_key);
			} else {
				Messaging.void_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, Selector.GetHandle ("setIdentifier:forKey:"), nsstr_identifier, nsstr_key);
			}
			// Both native strings are released after the send in either branch, so each
			// CreateNative above has exactly one matching release.
			CoreFoundation.CFString.ReleaseNative (nsstr_identifier);
			CoreFoundation.CFString.ReleaseNative (nsstr_key);
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("advertisingID")]
		public virtual string AdvertisingID {
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("advertisingID")));
				} else {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("advertisingID")));
				}
			}
			[BindingImpl (BindingImplOptions.Optimizable)]
			set {
				// There is no null check here, so setting null sends a zero handle, the same path
				// SetIdentifier takes for a null identifier.
				var nsstr_value = CoreFoundation.CFString.CreateNative (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setAdvertisingID:"), nsstr_value);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setAdvertisingID:"), nsstr_value);
				}
				CoreFoundation.CFString.ReleaseNative (nsstr_value);
			}
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("advertisingTrackingEnabled")]
		public virtual bool AdvertisingTrackingEnabled {
			get {
				if (IsDirectBinding) {
					// The native BOOL arrives as a byte, and any nonzero value, not only 1, reads
					// as true.
					return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("advertisingTrackingEnabled")) != 0;
				} else {
					return Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("advertisingTrackingEnabled")) != 0;
				}
			}
			[BindingImpl (BindingImplOptions.Optimizable)]
			set {
				if (IsDirectBinding) {
					// True is sent as byte 1 and false as byte 0.
					Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setAdvertisingTrackingEnabled:"), value ? (byte) 1 : (byte) 0);
				} else {
					Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setAdvertisingTrackingEnabled:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("allIDs", ArgumentSemantic.Copy)]
		public virtual NSDictionary<NSString, NSString> AllIDs {
			get {
				if (IsDirectBinding) {
					// The result is typed with NSString keys and values, wrapped through
					// GetNSObject on each read, and null when the native side returns nil.
					return Runtime.GetNSObject<NSDictionary<NSString, NSString>> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("allIDs")));
				} else {
					return Runtime.GetNSObject<NSDictionary<NSString, NSString>> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("allIDs")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("maxCharacterCount")]
		public static nint MaxCharacterCount {
			get {
				// The native integer return is used directly as nint with no conversion. It is
				// sent to the class, not to an instance, so the value depends on no object.
				return Messaging.IntPtr_objc_msgSend (class_ptr, Selector.GetHandle ("maxCharacterCount"));
			}
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("maxCount")]
		public static nint MaxCount {
			get {
				return Messaging.IntPtr_objc_msgSend (class_ptr, Selector.GetHandle ("maxCount"));
			}
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("vendorID")]
		public virtual string VendorID {
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("vendorID")));
				} else {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("vendorID")));
				}
			}
			[BindingImpl (BindingImplOptions.Optimizable)]
			set {
				// Follows the same create, send and release pattern as the AdvertisingID setter,
				// with setVendorID: as the selector.
				var nsstr_value = CoreFoundation.CFString.CreateNative (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setVendorID:"), nsstr_value);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setVendorID:"), nsstr_value);
				}
				CoreFoundation.CFString.ReleaseNative (nsstr_value);
			}
		}
		public static NSObject _Xamarin_ConstructNSObject (NativeHandle nativeHandle)
		{
			return new ElnoNix.UAAssociatedIdentifiers (nativeHandle);
		}
		public static INativeObject _Xamarin_ConstructINativeObject (NativeHandle nativeHandle, bool owns)
		{
			// When owns is true, the new wrapper is passed to TryReleaseINativeObject, so the
			// caller's handed-over reference is not counted twice.
			var ret = new ElnoNix.UAAssociatedIdentifiers (nativeHandle);
			if (ret is not null && owns)
				ObjCRuntime.Runtime.TryReleaseINativeObject (ret);
			return ret;
		}
	}
}
