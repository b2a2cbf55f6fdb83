/*
 * Binds a native delegate protocol that reports registration results. UARegistrationDelegate is a
 * managed base class whose virtual methods, exported under native selectors, are meant to be
 * overridden. UARegistrationDelegateWrapper wraps a native object that implements the protocol
 * without a managed subclass. Because IsDirectBinding is always false here, the init constructor
 * reaches the native initializer through SuperHandle. When native code constructs an instance, it
 * enters through the registrar callback, which binds a new managed object to the native pointer.
 */
using System;
using Foundation;
using ObjCRuntime;

namespace ElnoNix {
	
	internal sealed class UARegistrationDelegateWrapper : global::ObjCRuntime.BaseWrapper, global::ElnoNix.IUARegistrationDelegate {
		[global::Foundation.Preserve (Conditional = true)]
		public UARegistrationDelegateWrapper (global::ObjCRuntime.NativeHandle handle, bool owns)
			: base (handle, owns)
		{
		}
		/// <summary>
		/// Passes the ownership flag straight to BaseWrapper, whereas the model class below
		/// releases the handed-over reference itself.
		/// </summary>
		public static global::ObjCRuntime.INativeObject _Xamarin_ConstructINativeObject (global::ObjCRuntime.NativeHandle nativeHandle, bool owns)
		{
			return new UARegistrationDelegateWrapper (nativeHandle, owns);
		}
	}

	[global::Foundation.Protocol]
	[global::Foundation.Register("ApiDefinitions__ElnoNix_UARegistrationDelegate", false)]
	[global::Foundation.Model]
	public class UARegistrationDelegate : global::Foundation.NSObject, global::ElnoNix.IUARegistrationDelegate {
		
		/// <summary>
		/// Skips native initialization in the base constructor, then sends init to the native
		/// superclass and stores the resulting handle through InitializeHandle.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::Foundation.Export ("init")]
		public UARegistrationDelegate () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle (global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected UARegistrationDelegate (global::Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}
		
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal UARegistrationDelegate (global::ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}
		/// <summary>
		/// Each exported method here throws You_Should_Not_Call_base_In_This_Method, so a subclass
		/// that overrides one must not call base.
		/// </summary>
		[global::Foundation.Export ("apnsRegistrationFailedWithError:")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual void ApnsRegistrationFailed (global::Foundation.NSError error)
		{
			throw new global::Foundation.You_Should_Not_Call_base_In_This_Method ();
		}
		
		[global::Foundation.Export ("apnsRegistrationSucceededWithDeviceToken:")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual void ApnsRegistrationSucceeded (global::Foundation.NSData deviceToken)
		{
			throw new global::Foundation.You_Should_Not_Call_base_In_This_Method ();
		}
		
		[global::Foundation.Export ("notificationAuthorizedSettingsDidChange:")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual void NotificationAuthorizedSettingsDidChange (global::ElnoNix.UAAuthorizedNotificationSettings authorizedSettings)
		{
			throw new global::Foundation.You_Should_Not_Call_base_In_This_Method ();
		}
		
		[global::Foundation.Export ("notificationRegistrationFinishedWithAuthorizedSettings:categories:status:")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual void NotificationRegistrationFinished (global::ElnoNix.UAAuthorizedNotificationSettings authorizedSettings, global::Foundation.NSSet<global::UserNotifications.UNNotificationCategory> categories, global::ElnoNix.UAAuthorizationStatus status)
		{
			throw new global::Foundation.You_Should_Not_Call_base_In_This_Method ();
		}
		
		[global::Foundation.Export ("notificationRegistrationFinishedWithAuthorizedSettings:status:")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual void NotificationRegistrationFinished (global::ElnoNix.UAAuthorizedNotificationSettings authorizedSettings, global::ElnoNix.UAAuthorizationStatus status)
		{
			throw new global::Foundation.You_Should_Not_Call_base_In_This_Method ();
		}
		/// <summary>
		/// The registrar callback calls this with a null dummy, which only selects this overload.
		/// It assigns the native pointer directly as the handle and sets flags to NativeRef without
		/// sending init, because the native object already exists.
		/// </summary>
		internal UARegistrationDelegate (nint nativeHandle, global::ObjCRuntime.IManagedRegistrar dummy) : this (global::Foundation.NSObjectFlag.Empty)
		{
			handle = (global::ObjCRuntime.NativeHandle) nativeHandle;
			flags = Flags.NativeRef;
		}

		public static global::Foundation.NSObject _Xamarin_ConstructNSObject (global::ObjCRuntime.NativeHandle nativeHandle)
		{
			return new UARegistrationDelegate (nativeHandle);
		}

		/// <summary>
		/// When owns is true, the reference handed over by the caller is released through
		/// TryReleaseINativeObject once the wrapper exists.
		/// </summary>
		public static global::ObjCRuntime.INativeObject _Xamarin_ConstructINativeObject (global::ObjCRuntime.NativeHandle nativeHandle, bool owns)
		{
			var ret = new global::ElnoNix.UARegistrationDelegate (nativeHandle);
			if (ret is not null && owns)
				global::ObjCRuntime.Runtime.TryReleaseINativeObject (ret);
			return ret;
		}
		
		internal sealed class __Registrar_Callbacks__
		{
			
			/// <summary>
			/// This is the native entry point for construction. If a managed object is already
			/// bound to pobj, it sets call_super to 1 and returns pobj unchanged. Otherwise it
			/// creates a UARegistrationDelegate bound to pobj and returns its handle.
			/// </summary>
			[global::System.Runtime.InteropServices.UnmanagedCallersOnly (EntryPoint = "callback_48_ElnoNix_UARegistrationDelegate__ctor")]
			public static unsafe global::ObjCRuntime.NativeHandle callback_48_ElnoNix_UARegistrationDelegate__ctor (IntPtr pobj, IntPtr sel, byte* call_super, IntPtr* exception_gchandle)
			{
				try {
					if (global::ObjCRuntime.Runtime.HasNSObject (pobj) != 0) {
						*call_super = 1;
						return (global::ObjCRuntime.NativeHandle) pobj;
					}
					return new global::ElnoNix.UARegistrationDelegate (pobj, null).GetHandle ();
				} catch (global::System.Exception __exception__) {
					*exception_gchandle = global::ObjCRuntime.Runtime.AllocGCHandle (__exception__);
					return default (global::ObjCRuntime.NativeHandle);
				}
			}
		}
		
	}
}
