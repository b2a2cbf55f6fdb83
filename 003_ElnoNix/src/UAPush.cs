/*
 * Wraps the native UAPush Objective-C class for .NET, so that each property and method here sends
 * one native selector and converts the result. Instance members send to either this.Handle or
 * SuperHandle, depending on IsDirectBinding, which both constructors set. Static members send to
 * the class handle that is looked up once, so they need no instance. Values cross the boundary by
 * conversion: BOOL as a byte, NSInteger and NSUInteger enums through nint/nuint and long, NSString
 * through CFString, and objects through Runtime.GetNSObject. The native side holds the two
 * delegate slots weakly, so the wrapper caches the managed objects in private fields and clears
 * them in Dispose once the native handle is gone.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using UserNotifications;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using ApiDefinitions;
#nullable enable
namespace ElnoNix {
	// @interface UAPush : NSObject <UAComponent>
	[Register ("UAPush", true)]
	public class UAPush : NSObject, IUAComponent {
		/// <summary>
		/// Native class handle, resolved by name once when the type initializes. ClassHandle
		/// returns it, and every static property sends its selector straight to it, because those
		/// are class methods rather than instance methods.
		/// </summary>
		static readonly NativeHandle class_ptr = Class.GetHandle ("UAPush");

		/// <summary>
		/// Managed reference to the push-notification delegate last read or written through
		/// WeakPushNotificationDelegate. The native property is weak, so this field is what keeps
		/// the managed delegate reachable while this wrapper is alive.
		/// </summary>
		object? __mt_WeakPushNotificationDelegate_var;
		/// <summary>
		/// Managed reference to the registration delegate, kept for the same reason as the
		/// push-notification field and updated only by WeakRegistrationDelegate.
		/// </summary>
		object? __mt_WeakRegistrationDelegate_var;

		/// <summary>
		/// The runtime uses this handle to build the superclass receiver behind SuperHandle, so the
		/// non-direct branches below still reach UAPush's own native implementation.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public override NativeHandle ClassHandle {
			get {
				return class_ptr;
			}
		}

		/// <summary>
		/// Constructor for subclasses that must skip the default native allocation and set up the
		/// native object themselves. It passes the flag to NSObject and computes nothing beyond
		/// IsDirectBinding.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected UAPush (NSObjectFlag t) : base (t)
		{
			// True only when the runtime type is declared in the same assembly as this binding. A
			// subclass from another assembly gets false, and every member then sends through
			// SuperHandle, so a native call cannot dispatch back into a managed override and
			// recurse.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps an existing native object. Runtime.GetNSObject takes this path when a native call,
		/// such as the one behind Shared, returns a UAPush that has no managed wrapper yet.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal UAPush (NativeHandle handle) : base (handle)
		{
			// Computed again here because this path does not go through the NSObjectFlag
			// constructor, and every member below branches on the flag.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		// -(void)enableUserPushNotificationsWithCompletionHandler:(void (^ _Nonnull)(BOOL))completionHandler;
		[Export ("enableUserPushNotificationsWithCompletionHandler:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual unsafe void EnableUserPushNotifications ([BlockProxy (typeof (ObjCRuntime.Trampolines.NIDActionArity1V3))] Action<bool> completionHandler)
		{
			// The native parameter is declared nonnull, so a null handler is rejected with
			// ArgumentNullException before any block is built or any message is sent.
			if (completionHandler is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (completionHandler));
			// Builds a native block value in a local struct. When the block is invoked, it routes
			// through a trampoline that calls completionHandler with the native BOOL converted to
			// bool.
			var cb_completionHandler = Trampolines.SDActionArity1V3.CreateBlock (completionHandler);
			// The try/finally releases the block even when the native call throws, so the delegate
			// reference taken by CreateBlock is not leaked.
			try {
				if (IsDirectBinding) {
					// Passes the address of the local block as the block pointer. If the native
					// method calls the handler after it returns, it must have copied the block, as
					// Objective-C block rules require, because this struct is gone once the method
					// exits.
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("enableUserPushNotificationsWithCompletionHandler:"), (IntPtr) (&cb_completionHandler));
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("enableUserPushNotificationsWithCompletionHandler:"), (IntPtr) (&cb_completionHandler));
				}
			} finally {
				// Releases what CreateBlock took for the delegate, on both the success and the
				// failure path.
				cb_completionHandler.Dispose ();
			}
		}

		// -(void)resetBadge;
		[Export ("resetBadge")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ResetBadge ()
		{
			// Takes no arguments and returns nothing. The two branches differ only in the
			// receiver, this.Handle or SuperHandle, chosen by IsDirectBinding.
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("resetBadge"));
			} else {
				Messaging.void_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("resetBadge"));
			}
		}

		// -(void)setQuietTimeStartHour:(NSInteger)startHour startMinute:(NSInteger)startMinute endHour:(NSInteger)endHour endMinute:(NSInteger)endMinute;
		[Export ("setQuietTimeStartHour:startMinute:endHour:endMinute:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void SetQuietTimeStartHour (nint startHour, nint startMinute, nint endHour, nint endMinute)
		{
			// The four values are passed unchanged as NSInteger in the selector's order: start
			// hour, start minute, end hour, end minute. Nothing here checks their range, so values
			// such as 25 or -1 reach native code as they are.
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr (this.Handle, Selector.GetHandle ("setQuietTimeStartHour:startMinute:endHour:endMinute:"), startHour, startMinute, endHour, endMinute);
			} else {
				Messaging.void_objc_msgSendSuper_IntPtr_IntPtr_IntPtr_IntPtr (this.SuperHandle, Selector.GetHandle ("setQuietTimeStartHour:startMinute:endHour:endMinute:"), startHour, startMinute, endHour, endMinute);
			}
		}

		// -(void)updateRegistration;
		[Export ("updateRegistration")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void UpdateRegistration ()
		{
			// A plain selector send with no arguments or result, so the managed side neither waits
			// for nor sees any outcome.
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("updateRegistration"));
			} else {
				Messaging.void_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("updateRegistration"));
			}
		}

		// +(NSString * _Nullable)areNotificationsAllowed;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string? AreNotificationsAllowed {
			[Export ("areNotificationsAllowed")]
			get {
				// Sent to class_ptr rather than an instance, so there is no IsDirectBinding
				// branch. The result is a string, not a bool, and CFString.FromHandle yields null
				// when the native side returns nil.
				return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("areNotificationsAllowed")));
			}
		}

		// @property (assign, readonly, atomic, nonnull) UAAuthorizationStatus authorizationStatus;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UAAuthorizationStatus AuthorizationStatus {
			[Export ("authorizationStatus")]
			get {
				UAAuthorizationStatus _retval;
				if (IsDirectBinding) {
					// The native NSInteger comes back as nint, is widened to long, and is cast to
					// the enum. The value is not validated, so an unknown native code becomes an
					// undefined enum value instead of throwing.
					_retval = (UAAuthorizationStatus) (long) Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("authorizationStatus"));
				} else {
					_retval = (UAAuthorizationStatus) (long) Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("authorizationStatus"));
				}
				return _retval;
			}
		}

		// @property (assign, readonly, atomic, nonnull) UAAuthorizedNotificationSettings authorizedNotificationSettings;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UAAuthorizedNotificationSettings AuthorizedNotificationSettings {
			[Export ("authorizedNotificationSettings")]
			get {
				UAAuthorizedNotificationSettings _retval;
				if (IsDirectBinding) {
					// Read as an unsigned NSUInteger and cast through long to the enum, which
					// keeps combined bits intact. For example, a native 5 arrives with bits 1 and
					// 4 both set.
					_retval = (UAAuthorizedNotificationSettings) (long) Messaging.UIntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("authorizedNotificationSettings"));
				} else {
					_retval = (UAAuthorizedNotificationSettings) (long) Messaging.UIntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("authorizedNotificationSettings"));
				}
				return _retval;
			}
		}

		// @property (assign, nonatomic) BOOL autobadgeEnabled;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool AutobadgeEnabled {
			[Export ("autobadgeEnabled")]
			get {
				if (IsDirectBinding) {
					// A native BOOL arrives as a byte, and any nonzero byte reads as true.
					return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("autobadgeEnabled")) != 0;
				} else {
					return Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("autobadgeEnabled")) != 0;
				}
			}
			[Export ("setAutobadgeEnabled:")]
			set {
				if (IsDirectBinding) {
					// The bool is encoded as byte 1 or 0 to match the native BOOL parameter.
					Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setAutobadgeEnabled:"), value ? (byte) 1 : (byte) 0);
				} else {
					Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setAutobadgeEnabled:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		// @property (assign, nonatomic) BOOL backgroundPushNotificationsEnabled;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool BackgroundPushNotificationsEnabled {
			[Export ("backgroundPushNotificationsEnabled")]
			get {
				if (IsDirectBinding) {
					// Reads back as true for any nonzero BOOL, using the same byte convention as
					// the other flags.
					return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("backgroundPushNotificationsEnabled")) != 0;
				} else {
					return Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("backgroundPushNotificationsEnabled")) != 0;
				}
			}
			[Export ("setBackgroundPushNotificationsEnabled:")]
			set {
				if (IsDirectBinding) {
					// Encodes true or false as 1 or 0 before the native setter is called.
					Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setBackgroundPushNotificationsEnabled:"), value ? (byte) 1 : (byte) 0);
				} else {
					Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setBackgroundPushNotificationsEnabled:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		// @property (assign, nonatomic) NSInteger badgeNumber;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual nint BadgeNumber {
			[Export ("badgeNumber")]
			get {
				if (IsDirectBinding) {
					// The badge count crosses as nint without conversion or clamping, so a
					// negative count is returned exactly as the native side reports it.
					return Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("badgeNumber"));
				} else {
					return Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("badgeNumber"));
				}
			}
			[Export ("setBadgeNumber:")]
			set {
				if (IsDirectBinding) {
					// The value is sent as it is. Nothing here keeps it non-negative or within any
					// upper bound.
					Messaging.void_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("setBadgeNumber:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("setBadgeNumber:"), value);
				}
			}
		}

		// @property (readonly, copy, nonatomic) NSSet<UNNotificationCategory *> * _Nonnull combinedCategories;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSSet<UNNotificationCategory> CombinedCategories {
			[Export ("combinedCategories", ArgumentSemantic.Copy)]
			get {
				if (IsDirectBinding) {
					// GetNSObject returns the managed wrapper already registered for the handle,
					// or creates one. The ! asserts non-null because the native property is
					// declared nonnull, so a nil result would still surface as null.
					return Runtime.GetNSObject<NSSet<UNNotificationCategory>> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("combinedCategories")))!;
				} else {
					return Runtime.GetNSObject<NSSet<UNNotificationCategory>> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("combinedCategories")))!;
				}
			}
		}

		// @property (assign, nonatomic, getter=isComponentEnabled) BOOL componentEnabled;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool ComponentEnabled {
			[Export ("isComponentEnabled")]
			get {
				if (IsDirectBinding) {
					// The getter selector is isComponentEnabled while the setter is
					// setComponentEnabled:, matching the getter= rename in the native declaration.
					return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("isComponentEnabled")) != 0;
				} else {
					return Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("isComponentEnabled")) != 0;
				}
			}
			[Export ("setComponentEnabled:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setComponentEnabled:"), value ? (byte) 1 : (byte) 0);
				} else {
					Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setComponentEnabled:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		// @property (copy, nonatomic) NSSet<UNNotificationCategory *> * _Nonnull customCategories;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSSet<UNNotificationCategory> CustomCategories {
			[Export ("customCategories", ArgumentSemantic.Copy)]
			get {
				if (IsDirectBinding) {
					// Returns the managed wrapper for the native set. A nil result would come back
					// as null despite the non-nullable type.
					return Runtime.GetNSObject<NSSet<UNNotificationCategory>> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("customCategories")))!;
				} else {
					return Runtime.GetNSObject<NSSet<UNNotificationCategory>> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("customCategories")))!;
				}
			}
			[Export ("setCustomCategories:", ArgumentSemantic.Copy)]
			set {
				// GetNonNullHandle throws ArgumentNullException naming "value" when value is null,
				// before any message is sent, so nil never reaches the nonnull native setter.
				var value__handle__ = value.GetNonNullHandle (nameof (value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setCustomCategories:"), value__handle__);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setCustomCategories:"), value__handle__);
				}
			}
		}

		// @property (assign, atomic) UNNotificationPresentationOptions defaultPresentationOptions;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UNNotificationPresentationOptions DefaultPresentationOptions {
			[Export ("defaultPresentationOptions", ArgumentSemantic.Assign)]
			get {
				UNNotificationPresentationOptions _retval;
				if (IsDirectBinding) {
					// Presentation options are flags read as NSUInteger, so combinations of
					// options survive the cast through long.
					_retval = (UNNotificationPresentationOptions) (long) Messaging.UIntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("defaultPresentationOptions"));
				} else {
					_retval = (UNNotificationPresentationOptions) (long) Messaging.UIntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("defaultPresentationOptions"));
				}
				return _retval;
			}
			[Export ("setDefaultPresentationOptions:", ArgumentSemantic.Assign)]
			set {
				if (IsDirectBinding) {
					// Cast through ulong to nuint to match the NSUInteger width of the native
					// parameter, keeping every flag bit.
					Messaging.void_objc_msgSend_UIntPtr (this.Handle, Selector.GetHandle ("setDefaultPresentationOptions:"), (nuint) (ulong) value);
				} else {
					Messaging.void_objc_msgSendSuper_UIntPtr (this.SuperHandle, Selector.GetHandle ("setDefaultPresentationOptions:"), (nuint) (ulong) value);
				}
			}
		}

		// @property (readonly, copy, nullable) NSString * _Nullable deviceToken;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string? DeviceToken {
			[Export ("deviceToken")]
			get {
				if (IsDirectBinding) {
					// The token is returned as a managed string, and is null while the native
					// property is nil.
					return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("deviceToken")));
				} else {
					return CFString.FromHandle (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("deviceToken")));
				}
			}
		}

		// +(NSString * _Nullable)isOptedIn;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string? IsOptedIn {
			[Export ("isOptedIn")]
			get {
				// A class method like the others on class_ptr. It yields the native string
				// unchanged, or null for nil.
				return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("isOptedIn")));
			}
		}

		// @property (readonly, assign, nonatomic, getter=isPushNotificationsOptedIn) BOOL pushNotificationsOptedIn;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsPushNotificationsOptedIn {
			[Export ("isPushNotificationsOptedIn")]
			get {
				if (IsDirectBinding) {
					// Read-only. Any nonzero native BOOL reads as true.
					return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("isPushNotificationsOptedIn")) != 0;
				} else {
					return Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("isPushNotificationsOptedIn")) != 0;
				}
			}
		}

		// +(NSString * _Nullable)isPushPrivacyFeatureEnabled;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string? IsPushPrivacyFeatureEnabled {
			[Export ("isPushPrivacyFeatureEnabled")]
			get {
				// Class-level query that returns a string rather than a bool, and null when the
				// native side returns nil.
				return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("isPushPrivacyFeatureEnabled")));
			}
		}

		// +(NSString * _Nullable)isPushTokenRegistered;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string? IsPushTokenRegistered {
			[Export ("isPushTokenRegistered")]
			get {
				// Same pattern: a class-level NSString is converted to a managed string, or to
				// null.
				return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("isPushTokenRegistered")));
			}
		}

		// +(NSString * _Nullable)isUserNotificationsEnabled;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string? IsUserNotificationsEnabled {
			[Export ("isUserNotificationsEnabled")]
			get {
				// Class-level string query, converted by CFString.FromHandle, which returns null
				// for a zero handle.
				return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("isUserNotificationsEnabled")));
			}
		}

		// +(NSString * _Nullable)isUserOptedIn;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string? IsUserOptedIn {
			[Export ("isUserOptedIn")]
			get {
				// Class-level string query, with no instance and no IsDirectBinding branch.
				return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("isUserOptedIn")));
			}
		}

		// @property (readonly, strong, nonatomic) UNNotificationResponse * _Nullable launchNotificationResponse;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UNNotificationResponse? LaunchNotificationResponse {
			[Export ("launchNotificationResponse", ArgumentSemantic.Strong)]
			get {
				if (IsDirectBinding) {
					// Nullable. GetNSObject returns null for a nil handle; otherwise it returns
					// the wrapper for the response object.
					return Runtime.GetNSObject<UNNotificationResponse> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("launchNotificationResponse")));
				} else {
					return Runtime.GetNSObject<UNNotificationResponse> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("launchNotificationResponse")));
				}
			}
		}

		// @property (assign, nonatomic) UANotificationOptions notificationOptions;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UANotificationOptions NotificationOptions {
			[Export ("notificationOptions", ArgumentSemantic.Assign)]
			get {
				UANotificationOptions _retval;
				if (IsDirectBinding) {
					// Notification options are a flags enum read as NSUInteger, so multiple set
					// bits come back together.
					_retval = (UANotificationOptions) (long) Messaging.UIntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("notificationOptions"));
				} else {
					_retval = (UANotificationOptions) (long) Messaging.UIntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("notificationOptions"));
				}
				return _retval;
			}
			[Export ("setNotificationOptions:", ArgumentSemantic.Assign)]
			set {
				if (IsDirectBinding) {
					// Widened to ulong and then nuint so that every flag bit reaches the native
					// setter.
					Messaging.void_objc_msgSend_UIntPtr (this.Handle, Selector.GetHandle ("setNotificationOptions:"), (nuint) (ulong) value);
				} else {
					Messaging.void_objc_msgSendSuper_UIntPtr (this.SuperHandle, Selector.GetHandle ("setNotificationOptions:"), (nuint) (ulong) value);
				}
			}
		}

		// @property (readonly, copy, nonatomic, class) NSString * _Nonnull notificationStatusUpdateEvent;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string NotificationStatusUpdateEvent {
			[Export ("notificationStatusUpdateEvent")]
			get {
				// Each read sends a message and builds a new managed string. The ! relies on the
				// native declaration being nonnull.
				return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("notificationStatusUpdateEvent")))!;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public IUAPushNotificationDelegate? PushNotificationDelegate {
			get {
				// Reads through WeakPushNotificationDelegate, which also refreshes the cached
				// field, and then casts. An object assigned natively that does not implement the
				// interface reads as null here.
				return WeakPushNotificationDelegate as IUAPushNotificationDelegate;
			}
			set {
				// Only NSObject-derived objects have a native handle to pass. A managed-only
				// implementer of the interface is rejected with ArgumentException, while null
				// passes through and clears the delegate.
				var v = value as NSObject;
				if (value is not null && v is null) {
					throw new ArgumentException ($"The object passed of type {value?.GetType ()} does not derive from {nameof (NSObject)}");
				}
				// Storing through the weak property also caches the object in the private field,
				// which keeps it alive while the native side holds it weakly.
				WeakPushNotificationDelegate = v;
			}
		}

		// @property (readonly, copy, nonatomic, nullable) NSDictionary * quietTime;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSDictionary? QuietTime {
			[Export ("quietTime", ArgumentSemantic.Copy)]
			get {
				if (IsDirectBinding) {
					// Returns null when the native property is nil, otherwise the wrapper for the
					// dictionary the native getter hands back.
					return Runtime.GetNSObject<NSDictionary> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("quietTime")));
				} else {
					return Runtime.GetNSObject<NSDictionary> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("quietTime")));
				}
			}
		}

		// @property (assign, nonatomic) BOOL quietTimeEnabled;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool QuietTimeEnabled {
			[Export ("quietTimeEnabled")]
			get {
				if (IsDirectBinding) {
					// Any nonzero BOOL reads as true.
					return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("quietTimeEnabled")) != 0;
				} else {
					return Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("quietTimeEnabled")) != 0;
				}
			}
			[Export ("setQuietTimeEnabled:")]
			set {
				if (IsDirectBinding) {
					// Encodes the flag as byte 1 or 0 for the native setter.
					Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setQuietTimeEnabled:"), value ? (byte) 1 : (byte) 0);
				} else {
					Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setQuietTimeEnabled:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		// @property (readonly, class) NSString * _Nonnull quietTimeEndKey;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string QuietTimeEndKey {
			[Export ("quietTimeEndKey")]
			get {
				// A nonnull class-level string, read again from native code on each access.
				return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("quietTimeEndKey")))!;
			}
		}

		// @property (readonly, class) NSString * _Nonnull quietTimeStartKey;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string QuietTimeStartKey {
			[Export ("quietTimeStartKey")]
			get {
				// A nonnull class-level string. Each access sends a fresh message to class_ptr.
				return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("quietTimeStartKey")))!;
			}
		}

		// @property (readonly, copy, nonatomic, class) NSString * _Nonnull receivedBackgroundNotificationEvent;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string ReceivedBackgroundNotificationEvent {
			[Export ("receivedBackgroundNotificationEvent")]
			get {
				// The ! relies on the nonnull declaration, because CFString.FromHandle itself
				// would return null for nil.
				return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("receivedBackgroundNotificationEvent")))!;
			}
		}

		// @property (readonly, copy, nonatomic, class) NSString * _Nonnull receivedForegroundNotificationEvent;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string ReceivedForegroundNotificationEvent {
			[Export ("receivedForegroundNotificationEvent")]
			get {
				// Class-level constant string, converted on every read rather than cached.
				return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("receivedForegroundNotificationEvent")))!;
			}
		}

		// @property (readonly, copy, nonatomic, class) NSString * _Nonnull receivedNotificationResponseEvent;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string ReceivedNotificationResponseEvent {
			[Export ("receivedNotificationResponseEvent")]
			get {
				// Class-level string read from class_ptr, with no instance state involved.
				return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("receivedNotificationResponseEvent")))!;
			}
		}

		// @property (readonly, copy, nonatomic, class) NSString * _Nonnull receivedNotificationResponseEventResponseKey;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string ReceivedNotificationResponseEventResponseKey {
			[Export ("receivedNotificationResponseEventResponseKey")]
			get {
				// The same class-level conversion as the other event strings here.
				return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("receivedNotificationResponseEventResponseKey")))!;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public IUARegistrationDelegate? RegistrationDelegate {
			get {
				// Reads through WeakRegistrationDelegate, which refreshes the cached field, then
				// casts. Objects that do not implement IUARegistrationDelegate read as null.
				return WeakRegistrationDelegate as IUARegistrationDelegate;
			}
			set {
				// The same rules as PushNotificationDelegate: null clears the delegate, and a
				// non-NSObject implementer throws ArgumentException before any native call.
				var v = value as NSObject;
				if (value is not null && v is null) {
					throw new ArgumentException ($"The object passed of type {value?.GetType ()} does not derive from {nameof (NSObject)}");
				}
				// Goes through the weak property so the managed object is also held in the private
				// field.
				WeakRegistrationDelegate = v;
			}
		}

		// @property (assign, nonatomic) BOOL requestExplicitPermissionWhenEphemeral;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool RequestExplicitPermissionWhenEphemeral {
			[Export ("requestExplicitPermissionWhenEphemeral")]
			get {
				if (IsDirectBinding) {
					// Any nonzero native BOOL reads as true.
					return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("requestExplicitPermissionWhenEphemeral")) != 0;
				} else {
					return Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("requestExplicitPermissionWhenEphemeral")) != 0;
				}
			}
			[Export ("setRequestExplicitPermissionWhenEphemeral:")]
			set {
				if (IsDirectBinding) {
					// Sends 1 or 0 for true or false.
					Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setRequestExplicitPermissionWhenEphemeral:"), value ? (byte) 1 : (byte) 0);
				} else {
					Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setRequestExplicitPermissionWhenEphemeral:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		// @property (assign, nonatomic) BOOL requireAuthorizationForDefaultCategories;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool RequireAuthorizationForDefaultCategories {
			[Export ("requireAuthorizationForDefaultCategories")]
			get {
				if (IsDirectBinding) {
					// Any nonzero BOOL reads as true.
					return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("requireAuthorizationForDefaultCategories")) != 0;
				} else {
					return Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("requireAuthorizationForDefaultCategories")) != 0;
				}
			}
			[Export ("setRequireAuthorizationForDefaultCategories:")]
			set {
				if (IsDirectBinding) {
					// Encodes the flag as a byte for the native BOOL parameter.
					Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setRequireAuthorizationForDefaultCategories:"), value ? (byte) 1 : (byte) 0);
				} else {
					Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setRequireAuthorizationForDefaultCategories:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		// @property (readonly, strong, nonatomic, class) UAPush * _Nonnull shared;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static UAPush Shared {
			[Export ("shared", ArgumentSemantic.Strong)]
			get {
				// GetNSObject returns the already-registered wrapper for the native shared
				// instance if one exists, otherwise it builds one through the NativeHandle
				// constructor.
				return Runtime.GetNSObject<UAPush> (Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("shared")))!;
			}
		}

		// @property (strong, nonatomic) NSTimeZone * _Nonnull timeZone;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSTimeZone TimeZone {
			[Export ("timeZone", ArgumentSemantic.Strong)]
			get {
				if (IsDirectBinding) {
					// Declared nonnull natively, so the ! only suppresses the nullable warning. A
					// nil result would still come back as null.
					return Runtime.GetNSObject<NSTimeZone> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("timeZone")))!;
				} else {
					return Runtime.GetNSObject<NSTimeZone> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("timeZone")))!;
				}
			}
			[Export ("setTimeZone:", ArgumentSemantic.Strong)]
			set {
				if (IsDirectBinding) {
					// GetHandle gives zero for a null value, so null is sent to the setter as nil
					// rather than being rejected.
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setTimeZone:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setTimeZone:"), value.GetHandle ());
				}
			}
		}

		// @property (assign, readonly, nonatomic) BOOL userPromptedForNotifications;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool UserPromptedForNotifications {
			[Export ("userPromptedForNotifications")]
			get {
				if (IsDirectBinding) {
					// Read-only flag. Any nonzero BOOL reads as true.
					return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("userPromptedForNotifications")) != 0;
				} else {
					return Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("userPromptedForNotifications")) != 0;
				}
			}
		}

		// @property (assign, nonatomic) BOOL userPushNotificationsEnabled;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool UserPushNotificationsEnabled {
			[Export ("userPushNotificationsEnabled")]
			get {
				if (IsDirectBinding) {
					// Any nonzero native BOOL reads as true.
					return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("userPushNotificationsEnabled")) != 0;
				} else {
					return Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("userPushNotificationsEnabled")) != 0;
				}
			}
			[Export ("setUserPushNotificationsEnabled:")]
			set {
				if (IsDirectBinding) {
					// Sends 1 or 0 for the native BOOL.
					Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setUserPushNotificationsEnabled:"), value ? (byte) 1 : (byte) 0);
				} else {
					Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setUserPushNotificationsEnabled:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSObject? WeakPushNotificationDelegate {
			[Export ("pushNotificationDelegate", ArgumentSemantic.Weak)]
			get {
				NSObject? _retval;
				if (IsDirectBinding) {
					// The untyped GetNSObject returns whatever wrapper is registered for the
					// object's native class, or null for nil.
					_retval = Runtime.GetNSObject (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("pushNotificationDelegate")));
				} else {
					_retval = Runtime.GetNSObject (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("pushNotificationDelegate")));
				}
				// MarkDirty tells the runtime that this wrapper carries managed state. The runtime
				// then keeps the wrapper, and with it the cached field, alive alongside the native
				// object.
				MarkDirty ();
				// Caching on read as well as on write means a delegate assigned from native code
				// also gains a managed reference.
				__mt_WeakPushNotificationDelegate_var = _retval;
				return _retval;
			}
			[Export ("setPushNotificationDelegate:", ArgumentSemantic.Weak)]
			set {
				if (IsDirectBinding) {
					// GetHandle yields zero for null, which clears the native delegate.
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setPushNotificationDelegate:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setPushNotificationDelegate:"), value.GetHandle ());
				}
				MarkDirty ();
				// The cache is updated only after the native call returns, so if sending throws,
				// the field keeps its previous value.
				__mt_WeakPushNotificationDelegate_var = value;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSObject? WeakRegistrationDelegate {
			[Export ("registrationDelegate", ArgumentSemantic.Weak)]
			get {
				NSObject? _retval;
				if (IsDirectBinding) {
					// Returns the registered wrapper for the native delegate, or null when the
					// slot is nil.
					_retval = Runtime.GetNSObject (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("registrationDelegate")));
				} else {
					_retval = Runtime.GetNSObject (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("registrationDelegate")));
				}
				// Keeps the wrapper alive with the native object so that the cached reference
				// below is not lost.
				MarkDirty ();
				// Refreshes the cache with what the native side currently holds, which may differ
				// from the last value set from managed code.
				__mt_WeakRegistrationDelegate_var = _retval;
				return _retval;
			}
			[Export ("setRegistrationDelegate:", ArgumentSemantic.Weak)]
			set {
				if (IsDirectBinding) {
					// A null value is sent as a zero handle, which clears the native delegate.
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setRegistrationDelegate:"), value.GetHandle ());
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setRegistrationDelegate:"), value.GetHandle ());
				}
				// Marks the wrapper as stateful before the new reference is stored.
				MarkDirty ();
				// Holds the managed delegate strongly here because the native property only holds
				// it weakly.
				__mt_WeakRegistrationDelegate_var = value;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected override void Dispose (bool disposing)
		{
			// The base call runs first and releases the native object, so the handle check below
			// sees the state after disposal.
			base.Dispose (disposing);

			// The handle becomes zero once the base has released the native object. Only then are
			// the cached delegates dropped, so they can be collected; while the handle is still
			// set they are kept.
			if (Handle == IntPtr.Zero) {
				__mt_WeakPushNotificationDelegate_var = default (NSObject);
				__mt_WeakRegistrationDelegate_var = default (NSObject);
			}
		}
	}
}
