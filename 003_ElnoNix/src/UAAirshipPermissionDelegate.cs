/*
 * Declares an abstract Objective-C protocol model for a permission delegate. Managed subclasses
 * supply a status check and a permission request, and each answers through a completion handler
 * that receives a UAPermissionStatus. Native construction goes through the registrar callback,
 * which succeeds only when a managed object already exists for the native pointer, so instances
 * can only start from managed code. Every constructor sets IsDirectBinding to false, so messages
 * go to the superclass implementation.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using AVFoundation;
using StoreKit;
using Contacts;
using ContactsUI;
using AddressBook;
using AddressBookUI;
using AudioToolbox;
using AudioUnit;
using CoreSpotlight;
using MobileCoreServices;
using Network;
using CloudKit;
using PassKit;
using CoreImage;
using SceneKit;
using Photos;
using PhotosUI;
using SpriteKit;
using UserNotifications;
using UserNotificationsUI;
using SystemConfiguration;
using CoreAudioKit;
using CoreServices;
using CoreFoundation;
using CoreGraphics;
using VideoToolbox;
using Symbols;
using Foundation;
using ObjCRuntime;
using Security;
using UIKit;
using CoreBluetooth;
using CoreLocation;
using MediaPlayer;
using CoreMedia;
using CoreVideo;
using MapKit;
using GLKit;
using MessageUI;
using CoreText;
using ModelIO;
using MetalKit;
using Metal;
using MetalPerformanceShaders;
using QuartzCore;
using CoreAnimation;
using Intents;

namespace ElnoNix {
	[Protocol]
	[Model]
	[Register ("ApiDefinitions__ElnoNix_UAAirshipPermissionDelegate", false)]
	public abstract class UAAirshipPermissionDelegate : NSObject, IUAAirshipPermissionDelegate {
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		[System.Diagnostics.CodeAnalysis.DynamicDependency ("callback_36_ElnoNix_UAAirshipPermissionDelegate__ctor", typeof (ElnoNix.UAAirshipPermissionDelegate.__Registrar_Callbacks__))]
		protected UAAirshipPermissionDelegate () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected UAAirshipPermissionDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal UAAirshipPermissionDelegate (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("checkPermissionStatusWithCompletionHandler:")]
		public virtual void CheckPermissionStatus ([BlockProxy (typeof (ObjCRuntime.Trampolines.NIDActionArity1V0))] Action<UAPermissionStatus> completionHandler)
		{
			// Subclasses must override this and call the handler with a status. Calling the base
			// version throws.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("requestPermissionWithCompletionHandler:")]
		public virtual void RequestPermission ([BlockProxy (typeof (ObjCRuntime.Trampolines.NIDActionArity1V0))] Action<UAPermissionStatus> completionHandler)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		internal sealed class __Registrar_Callbacks__ {
			/// <summary>
			/// This is the native init entry point. When a managed peer is already registered for
			/// pobj, call_super is set to 1 so the native superclass init runs, and pobj is
			/// returned unchanged. Otherwise the thrown exception is stored as a GC handle in
			/// exception_gchandle, and NativeHandle.Zero tells the caller that no object was made.
			/// </summary>
			[UnmanagedCallersOnly (EntryPoint = "callback_36_ElnoNix_UAAirshipPermissionDelegate__ctor")]
			public unsafe static NativeHandle /* id */ callback_36_ElnoNix_UAAirshipPermissionDelegate__ctor (nint pobj, nint sel, byte* call_super, nint* exception_gchandle)
			{
				try {
					if (Runtime.HasNSObject (pobj) != 0) {
						*call_super = 1; /* true */
						return (NativeHandle) pobj;
					} else {
						throw Runtime.CreateRuntimeException (4180, "Cannot construct an instance of the type 'ElnoNix.UAAirshipPermissionDelegate' from Objective-C because the type is abstract.");
					}
				} catch (System.Exception exc) {
					*exception_gchandle = Runtime.AllocGCHandle (exc);
				}
				return NativeHandle.Zero;
			}
		}
	} /* class UAAirshipPermissionDelegate */
}
