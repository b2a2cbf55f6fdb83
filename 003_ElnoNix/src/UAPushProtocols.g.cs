using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using UIKit;
using UserNotifications;
namespace ElnoNix
{
    [Protocol]
    [Register("ApiDefinitions__ElnoNix_UAPushableComponent", false)]
    [Model]
    public unsafe class UAPushableComponent : NSObject, IUAPushableComponent, INativeObject, IDisposable
    {
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        public UAPushableComponent() : base(NSObjectFlag.Empty)
        {
            // IsDirectBinding is false because this is a model class meant for subclassing, so the
            // runtime routes calls through the managed overrides instead of sending them straight
            // to the native class.
            IsDirectBinding = false;
            InitializeHandle(global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected UAPushableComponent(NSObjectFlag t) : base(t)
        {
            IsDirectBinding = false;
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal UAPushableComponent(NativeHandle handle) : base(handle)
        {
            IsDirectBinding = false;
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("presentationOptionsForNotification:defaultPresentationOptions:")]
        public virtual UNNotificationPresentationOptions PresentationOptionsForNotification(UNNotification notification, UNNotificationPresentationOptions options)
        {
            // Protocol members have no native base implementation to call, so an override that
            // calls base throws instead of sending the message.
            throw new You_Should_Not_Call_base_In_This_Method();
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("receivedNotificationResponse:completionHandler:")]
        public virtual void ReceivedNotificationResponse(UNNotificationResponse response, [BlockProxy(typeof(ObjCRuntime.Trampolines.NIDAction))] Action completionHandler)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("receivedRemoteNotification:completionHandler:")]
        public virtual void ReceivedRemoteNotification(NSDictionary notification, [BlockProxy(typeof(ObjCRuntime.Trampolines.NIDActionArity1V1))] Action<UIBackgroundFetchResult> completionHandler)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }
        /// <summary>
        /// Used only by the registrar callback: it adopts a native pointer that already exists and
        /// marks it NativeRef, so the managed side takes no extra ownership of the native object.
        /// </summary>
        internal UAPushableComponent(IntPtr nativeHandle, IManagedRegistrar dummy) : this(NSObjectFlag.Empty)
        {
            this.handle = nativeHandle;
            this.flags = Flags.NativeRef;
        }
        public static NSObject _Xamarin_ConstructNSObject(NativeHandle nativeHandle)
        {
            return new UAPushableComponent(nativeHandle);
        }
        public static INativeObject _Xamarin_ConstructINativeObject(NativeHandle nativeHandle, bool owns)
        {
            UAPushableComponent ret = new UAPushableComponent(nativeHandle);
            // When the caller hands over ownership, the extra native reference is released here,
            // because the constructor has already registered its own reference to the object.
            if (ret is not null && owns)
                Runtime.TryReleaseINativeObject(ret);
            return ret;
        }
        internal sealed class __Registrar_Callbacks__
        {
            [UnmanagedCallersOnly(EntryPoint = "callback_46_ElnoNix_UAPushableComponent__ctor")]
            public static NativeHandle callback_46_ElnoNix_UAPushableComponent__ctor(IntPtr pobj, IntPtr sel, byte* call_super, IntPtr* exception_gchandle)
            {
                // An exception must not unwind across the native boundary, so it is stored as a GC
                // handle in exception_gchandle and the default handle is returned; the native side
                // uses that slot to raise it.
                try
                {
                    // If a managed peer already exists for this native object, setting call_super
                    // tells the native side to run the superclass init itself, and the existing
                    // handle is returned unchanged so no second peer is created.
                    if (global::ObjCRuntime.Runtime.HasNSObject(pobj) != 0)
                    {
                        *call_super = (byte) 1;
                        return pobj;
                    }
                    else
                    {
                        // With no peer yet, a managed instance is built around the native pointer
                        // through the registrar constructor, and its handle becomes the result of
                        // init.
                        return new UAPushableComponent(pobj, null).GetHandle();
                    }
                }
                catch (Exception e) {
                    *exception_gchandle = Runtime.AllocGCHandle(e);
                    return default (NativeHandle);
                }
            }
        } // class __Registrar_Callbacks__
    } // class UAPushableComponent
    /// <summary>
    /// Proxy used when a native object conforms to the protocol but has no managed peer of its own,
    /// so it can still be typed as IUAPushableComponent.
    /// </summary>
    internal sealed class UAPushableComponentWrapper : BaseWrapper, IUAPushableComponent
    {
        [Preserve(Conditional = true)]
        public UAPushableComponentWrapper(NativeHandle handle, bool owns) : base (handle, owns)
        {
        }
        public static INativeObject _Xamarin_ConstructINativeObject(NativeHandle nativeHandle, bool owns)
        {
            return new UAPushableComponentWrapper(nativeHandle, owns);
        }
    } // class UAPushableComponentWrapper
    [Protocol]
    [Register("ApiDefinitions__ElnoNix_UAPushNotificationDelegate", false)]
    [Model]
    public unsafe class UAPushNotificationDelegate : NSObject, IUAPushNotificationDelegate, INativeObject, IDisposable
    {
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        public UAPushNotificationDelegate() : base(NSObjectFlag.Empty)
        {
            IsDirectBinding = false;
            InitializeHandle(global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected UAPushNotificationDelegate(NSObjectFlag t) : base(t)
        {
            IsDirectBinding = false;
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal UAPushNotificationDelegate(NativeHandle handle) : base(handle)
        {
            IsDirectBinding = false;
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("extendPresentationOptions:notification:")]
        public virtual UNNotificationPresentationOptions ExtendPresentationOptions(UNNotificationPresentationOptions options, UNNotification notification)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }
        /// <summary>
        /// This overload takes a completion handler while still returning options; which of the two
        /// the native caller uses is decided on the native side.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("extendPresentationOptions:notification:completionHandler:")]
        public virtual UNNotificationPresentationOptions ExtendPresentationOptions(UNNotificationPresentationOptions options, UNNotification notification, [BlockProxy(typeof(ObjCRuntime.Trampolines.NIDActionArity1V2))] Action<UNNotificationPresentationOptions> completionHandler)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("receivedBackgroundNotification:completionHandler:")]
        public virtual void ReceivedBackgroundNotification(NSDictionary userInfo, [BlockProxy(typeof(ObjCRuntime.Trampolines.NIDActionArity1V1))] Action<UIBackgroundFetchResult> completionHandler)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("receivedForegroundNotification:completionHandler:")]
        public virtual void ReceivedForegroundNotification(NSDictionary userInfo, [BlockProxy(typeof(ObjCRuntime.Trampolines.NIDAction))] Action completionHandler)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("receivedNotificationResponse:completionHandler:")]
        public virtual void ReceivedNotificationResponse(UNNotificationResponse notificationResponse, [BlockProxy(typeof(ObjCRuntime.Trampolines.NIDAction))] Action completionHandler)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }
        /// <summary>
        /// Used only by the registrar callback: it adopts a native pointer that already exists and
        /// marks it NativeRef, so the managed side takes no extra ownership of the native object.
        /// </summary>
        internal UAPushNotificationDelegate(IntPtr nativeHandle, IManagedRegistrar dummy) : this(NSObjectFlag.Empty)
        {
            this.handle = nativeHandle;
            this.flags = Flags.NativeRef;
        }
        public static NSObject _Xamarin_ConstructNSObject(NativeHandle nativeHandle)
        {
            return new UAPushNotificationDelegate(nativeHandle);
        }
        public static INativeObject _Xamarin_ConstructINativeObject(NativeHandle nativeHandle, bool owns)
        {
            UAPushNotificationDelegate ret = new UAPushNotificationDelegate(nativeHandle);
            // When the caller hands over ownership, the extra native reference is released here,
            // because the constructor has already registered its own reference to the object.
            if (ret is not null && owns)
                Runtime.TryReleaseINativeObject(ret);
            return ret;
        }
        internal sealed class __Registrar_Callbacks__
        {
            [UnmanagedCallersOnly(EntryPoint = "callback_47_ElnoNix_UAPushNotificationDelegate__ctor")]
            public static NativeHandle callback_47_ElnoNix_UAPushNotificationDelegate__ctor(IntPtr pobj, IntPtr sel, byte* call_super, IntPtr* exception_gchandle)
            {
                // An exception must not unwind across the native boundary, so it is stored as a GC
                // handle in exception_gchandle and the default handle is returned; the native side
                // uses that slot to raise it.
                try
                {
                    // If a managed peer already exists for this native object, setting call_super
                    // tells the native side to run the superclass init itself, and the existing
                    // handle is returned unchanged so no second peer is created.
                    if (global::ObjCRuntime.Runtime.HasNSObject(pobj) != 0)
                    {
                        *call_super = (byte) 1;
                        return pobj;
                    }
                    else
                    {
                        // With no peer yet, a managed instance is built around the native pointer
                        // through the registrar constructor, and its handle becomes the result of
                        // init.
                        return new UAPushNotificationDelegate(pobj, null).GetHandle();
                    }
                }
                catch (Exception e) {
                    *exception_gchandle = Runtime.AllocGCHandle(e);
                    return default (NativeHandle);
                }
            }
        } // class __Registrar_Callbacks__
    } // class UAPushNotificationDelegate
    internal sealed class UAPushNotificationDelegateWrapper : BaseWrapper, IUAPushNotificationDelegate
    {
        [Preserve(Conditional = true)]
        public UAPushNotificationDelegateWrapper(NativeHandle handle, bool owns) : base (handle, owns)
        {
        }
        public static INativeObject _Xamarin_ConstructINativeObject(NativeHandle nativeHandle, bool owns)
        {
            return new UAPushNotificationDelegateWrapper(nativeHandle, owns);
        }
    } // class UAPushNotificationDelegateWrapper
    /// <summary>
    /// Exposes the push protocol's native properties on any conforming object. Every member sends
    /// its selector to Handle at call time, so no value is cached on the managed side.
    /// </summary>
    internal sealed class UAPushProtocolWrapper : BaseWrapper, IUAPushProtocol
    {
        [Preserve(Conditional = true)]
        public UAPushProtocolWrapper(NativeHandle handle, bool owns) : base (handle, owns)
        {
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public bool IsPushNotificationsOptedIn {
            [Export("isPushNotificationsOptedIn")]
            get {
                // Native BOOL comes back as a byte; any nonzero value counts as true.
                return global::ApiDefinitions.Messaging.bool_objc_msgSend(this.Handle, Selector.GetHandle("isPushNotificationsOptedIn")) != 0;
            }
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public bool BackgroundPushNotificationsEnabled {
            [Export("backgroundPushNotificationsEnabled")]
            get {
                return global::ApiDefinitions.Messaging.bool_objc_msgSend(this.Handle, Selector.GetHandle("backgroundPushNotificationsEnabled")) != 0;
            }
            [Export("setBackgroundPushNotificationsEnabled:")]
            set {
                // The bool is passed as byte 1 or 0 to match the native BOOL layout.
                global::ApiDefinitions.Messaging.void_objc_msgSend_bool(this.Handle, Selector.GetHandle("setBackgroundPushNotificationsEnabled:"), value ? (byte) 1 : (byte) 0);
            }
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public bool UserPushNotificationsEnabled {
            [Export("userPushNotificationsEnabled")]
            get {
                return global::ApiDefinitions.Messaging.bool_objc_msgSend(this.Handle, Selector.GetHandle("userPushNotificationsEnabled")) != 0;
            }
            [Export("setUserPushNotificationsEnabled:")]
            set {
                global::ApiDefinitions.Messaging.void_objc_msgSend_bool(this.Handle, Selector.GetHandle("setUserPushNotificationsEnabled:"), value ? (byte) 1 : (byte) 0);
            }
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public bool RequestExplicitPermissionWhenEphemeral {
            [Export("requestExplicitPermissionWhenEphemeral")]
            get {
                return global::ApiDefinitions.Messaging.bool_objc_msgSend(this.Handle, Selector.GetHandle("requestExplicitPermissionWhenEphemeral")) != 0;
            }
            [Export("setRequestExplicitPermissionWhenEphemeral:")]
            set {
                global::ApiDefinitions.Messaging.void_objc_msgSend_bool(this.Handle, Selector.GetHandle("setRequestExplicitPermissionWhenEphemeral:"), value ? (byte) 1 : (byte) 0);
            }
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public string DeviceToken {
            [Export("deviceToken")]
            get {
                // Converts the returned native string; a nil handle becomes a null string, for
                // example before a token has been received.
                return CoreFoundation.CFString.FromHandle(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("deviceToken")));
            }
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public UANotificationOptions NotificationOptions {
            [Export("notificationOptions")]
            get {
                // The native NSUInteger is widened to ulong before the enum cast, so the flag bits
                // pass through unchanged on 64-bit devices.
                return (UANotificationOptions)(ulong)global::ApiDefinitions.Messaging.UIntPtr_objc_msgSend(this.Handle, Selector.GetHandle("notificationOptions"));
            }
            [Export("setNotificationOptions:")]
            set {
                global::ApiDefinitions.Messaging.void_objc_msgSend_UIntPtr(this.Handle, Selector.GetHandle("setNotificationOptions:"), (nuint) (ulong) value);
            }
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public bool RequireAuthorizationForDefaultCategories {
            [Export("requireAuthorizationForDefaultCategories")]
            get {
                return global::ApiDefinitions.Messaging.bool_objc_msgSend(this.Handle, Selector.GetHandle("requireAuthorizationForDefaultCategories")) != 0;
            }
            [Export("setRequireAuthorizationForDefaultCategories:")]
            set {
                global::ApiDefinitions.Messaging.void_objc_msgSend_bool(this.Handle, Selector.GetHandle("setRequireAuthorizationForDefaultCategories:"), value ? (byte) 1 : (byte) 0);
            }
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public NSObject WeakPushNotificationDelegate {
            [Export("pushNotificationDelegate", ArgumentSemantic.Weak)]
            get {
                // Weak semantics: the native side does not retain the delegate, so the managed
                // caller must keep a reference alive or the getter may come back null.
                return global::ObjCRuntime.Runtime.GetNSObject(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("pushNotificationDelegate")));
            }
            [Export("setPushNotificationDelegate:", ArgumentSemantic.Weak)]
            set {
                // GetHandle on a null value yields a zero handle, so assigning null clears the
                // native delegate.
                var obj = value.GetHandle ();
                global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setPushNotificationDelegate:"), obj);
            }
        }
        /// <summary>
        /// The registration delegate.
        /// </summary>
        /// <value>The registration delegate.</value>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public NSObject WeakRegistrationDelegate {
            [Export("registrationDelegate", ArgumentSemantic.Weak)]
            get {
                return global::ObjCRuntime.Runtime.GetNSObject(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("registrationDelegate")));
            }
            [Export("setRegistrationDelegate:", ArgumentSemantic.Weak)]
            set {
                // GetHandle on a null value yields a zero handle, so assigning null clears the
                // native delegate; the native side holds this weakly, so keep a managed reference.
                var obj = value.GetHandle ();
                global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setRegistrationDelegate:"), obj);
            }
        }
        /// <summary>
        /// The notification response corresponding to the notification that initiated the app
        /// </summary>
        /// <value>The launch notification response.</value>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public UNNotificationResponse LaunchNotificationResponse {
            [Export("launchNotificationResponse", ArgumentSemantic.Retain)]
            get {
                // The result is null when the app was not launched from a notification response.
                return global::ObjCRuntime.Runtime.GetNSObject<UNNotificationResponse>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("launchNotificationResponse")));
            }
        }
        /// <summary>
        /// Allowed notification settings.
        /// </summary>
        /// <value>The authorized notification settings.</value>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public UAAuthorizedNotificationSettings AuthorizedNotificationSettings {
            [Export("authorizedNotificationSettings")]
            get {
                return (UAAuthorizedNotificationSettings)(ulong)global::ApiDefinitions.Messaging.UIntPtr_objc_msgSend(this.Handle, Selector.GetHandle("authorizedNotificationSettings"));
            }
        }
        /// <summary>
        /// Authorization status.
        /// </summary>
        /// <value>The authorization status.</value>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public UAAuthorizationStatus AuthorizationStatus {
            [Export("authorizationStatus")]
            get {
                // The signed NSInteger is widened to long before the enum cast, so negative raw
                // values keep their sign.
                return (UAAuthorizationStatus)(long)global::ApiDefinitions.Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("authorizationStatus"));
            }
        }
        /// <summary>
        /// Check to see if the app prompted the user for authorization for notifications.
        /// </summary>
        /// <value>The user prompted for notifications.</value>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public bool UserPromptedForNotifications {
            [Export("userPromptedForNotifications")]
            get {
                return global::ApiDefinitions.Messaging.bool_objc_msgSend(this.Handle, Selector.GetHandle("userPromptedForNotifications")) != 0;
            }
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public UNNotificationPresentationOptions DefaultPresentationOptions {
            [Export("defaultPresentationOptions")]
            get {
                return (UNNotificationPresentationOptions)(ulong)global::ApiDefinitions.Messaging.UIntPtr_objc_msgSend(this.Handle, Selector.GetHandle("defaultPresentationOptions"));
            }
            [Export("setDefaultPresentationOptions:")]
            set {
                global::ApiDefinitions.Messaging.void_objc_msgSend_UIntPtr(this.Handle, Selector.GetHandle("setDefaultPresentationOptions:"), (nuint) (ulong) value);
            }
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public nint BadgeNumber {
            [Export("badgeNumber")]
            get {
                return global::ApiDefinitions.Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("badgeNumber"));
            }
            [Export("setBadgeNumber:")]
            set {
                // The value is passed as a signed native integer; zero and negative values go to
                // the native setter unchanged, with no range check here.
                global::ApiDefinitions.Messaging.void_objc_msgSend_IntPtr(this.Handle, Selector.GetHandle("setBadgeNumber:"), value);
            }
        }
        /// <summary>
        /// Called by the runtime to wrap a native handle; owns tells the base wrapper whether to
        /// take over the native reference it was given.
        /// </summary>
        public static INativeObject _Xamarin_ConstructINativeObject(NativeHandle nativeHandle, bool owns)
        {
            return new UAPushProtocolWrapper(nativeHandle, owns);
        }
    } // class UAPushProtocolWrapper
} // namespace ElnoNix
