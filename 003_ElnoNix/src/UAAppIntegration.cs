/*
 * Exposes the native UAAppIntegration class methods to managed code, so app delegate and user
 * notification center events can be forwarded to the native side. Each static method turns its
 * managed arguments into native handles and rejects null. It then wraps any completion delegate in
 * a block literal, sends the named selector to the class handle and disposes the block afterwards.
 * The integration delegate is a class-level property of the native class, read and written through
 * the same class handle. The two factory methods let the runtime build a wrapper around an
 * existing native pointer.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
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
	[Register ("UAAppIntegration", true)]
	public unsafe class UAAppIntegration : NSObject, INSObjectFactory {
		/// <summary>
		/// Looked up once by class name when the type is first used. Every static method sends its
		/// selector to this pointer, so they are class methods of the native type. ClassHandle
		/// returns it so NSObject allocates and messages the right class.
		/// </summary>
		static readonly NativeHandle class_ptr = Class.GetHandle ("UAAppIntegration");

		public override NativeHandle ClassHandle => class_ptr;

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public UAAppIntegration () : base (NSObjectFlag.Empty)
		{
			// True only when the runtime type is defined in the binding assembly. A subclass from
			// another assembly gets false and reaches the native init through objc_msgSendSuper,
			// so the message does not come back into its own overrides.
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
			if (IsDirectBinding) {
				// Handle here holds the object allocated by the base constructor but not yet
				// initialized. The init result replaces it, because init may return a different
				// object.
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected UAAppIntegration (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal UAAppIntegration (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Same handler shape as Application, but it sends its own selector string to the class, so
		/// it reaches only a native method registered under exactly that name.
		/// </summary>
		[Export ("applicatin:performFetchWithCompletionHandler:")]
		public static void PerformFetch (UIApplication application, [BlockProxy (typeof (ObjCRuntime.Trampolines.NIDActionArity1V1))] Action<UIBackgroundFetchResult> completionHandler)
		{
			// A null application throws ArgumentNullException, named after the parameter, before
			// any block is built.
			var application__handle__ = application.GetNonNullHandle (nameof (application));
			if (completionHandler is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (completionHandler));
			// The block literal lives on this stack frame and is disposed in finally, even when
			// the send throws. A native receiver that keeps the handler beyond the call has to
			// copy the block.
			var b_completionHandler = ObjCRuntime.Trampolines.SDActionArity1V1.CreateBlock (completionHandler);
			try {
				BlockLiteral *block_ptr_completionHandler = &b_completionHandler;
				ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_NativeHandle (class_ptr, Selector.GetHandle ("applicatin:performFetchWithCompletionHandler:"), application__handle__, (IntPtr) block_ptr_completionHandler);
			} finally {
				b_completionHandler.Dispose ();
			}
		}

		[Export ("application:didFailToRegisterForRemoteNotificationsWithError:")]
		public static void DidFailToRegisterForRemoteNotifications (UIApplication application, NSError error)
		{
			var application__handle__ = application.GetNonNullHandle (nameof (application));
			var error__handle__ = error.GetNonNullHandle (nameof (error));
			ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_NativeHandle (class_ptr, Selector.GetHandle ("application:didFailToRegisterForRemoteNotificationsWithError:"), application__handle__, error__handle__);
		}

		/// <summary>
		/// Sends the WithCenter-style selector. The UserNotificationCenter overload with the same
		/// parameters sends the plain userNotificationCenter: selector instead.
		/// </summary>
		[Export ("userNotificationCenterWithCenter:didReceiveNotificationResponse:withCompletionHandler:")]
		public static void DidReceiveNotificationResponse (UNUserNotificationCenter center, UNNotificationResponse response, [BlockProxy (typeof (ObjCRuntime.Trampolines.NIDAction))] Action completionHandler)
		{
			var center__handle__ = center.GetNonNullHandle (nameof (center));
			var response__handle__ = response.GetNonNullHandle (nameof (response));
			if (completionHandler is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (completionHandler));
			// SDAction wraps a parameterless Action, matching a handler that takes no arguments.
			var b_completionHandler = ObjCRuntime.Trampolines.SDAction.CreateBlock (completionHandler);
			try {
				BlockLiteral *block_ptr_completionHandler = &b_completionHandler;
				ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (class_ptr, Selector.GetHandle ("userNotificationCenterWithCenter:didReceiveNotificationResponse:withCompletionHandler:"), center__handle__, response__handle__, (IntPtr) block_ptr_completionHandler);
			} finally {
				b_completionHandler.Dispose ();
			}
		}

		[Export ("application:didReceiveRemoteNotification:fetchCompletionHandler:")]
		public static void DidReceiveRemoteNotification (UIApplication application, NSDictionary userInfo, [BlockProxy (typeof (ObjCRuntime.Trampolines.NIDActionArity1V1))] Action<UIBackgroundFetchResult> completionHandler)
		{
			var application__handle__ = application.GetNonNullHandle (nameof (application));
			var userInfo__handle__ = userInfo.GetNonNullHandle (nameof (userInfo));
			if (completionHandler is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (completionHandler));
			// The native side reports the fetch outcome through this block as a
			// UIBackgroundFetchResult value, using the arity-1 V1 trampoline for that enum.
			var b_completionHandler = ObjCRuntime.Trampolines.SDActionArity1V1.CreateBlock (completionHandler);
			try {
				BlockLiteral *block_ptr_completionHandler = &b_completionHandler;
				ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (class_ptr, Selector.GetHandle ("application:didReceiveRemoteNotification:fetchCompletionHandler:"), application__handle__, userInfo__handle__, (IntPtr) block_ptr_completionHandler);
			} finally {
				b_completionHandler.Dispose ();
			}
		}

		[Export ("application:didRegisterForRemoteNotificationsWithDeviceToken:")]
		public static void DidRegisterForRemoteNotifications (UIApplication application, NSData deviceToken)
		{
			var application__handle__ = application.GetNonNullHandle (nameof (application));
			// The token is forwarded as its NSData handle, so its bytes are not read or converted
			// here.
			var deviceToken__handle__ = deviceToken.GetNonNullHandle (nameof (deviceToken));
			ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_NativeHandle (class_ptr, Selector.GetHandle ("application:didRegisterForRemoteNotificationsWithDeviceToken:"), application__handle__, deviceToken__handle__);
		}

		[Export ("application:performFetchWithCompletionHandler:")]
		public static void Application (UIApplication application, [BlockProxy (typeof (ObjCRuntime.Trampolines.NIDActionArity1V1))] Action<UIBackgroundFetchResult> completionHandler)
		{
			var application__handle__ = application.GetNonNullHandle (nameof (application));
			if (completionHandler is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (completionHandler));
			var b_completionHandler = ObjCRuntime.Trampolines.SDActionArity1V1.CreateBlock (completionHandler);
			try {
				BlockLiteral *block_ptr_completionHandler = &b_completionHandler;
				ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_NativeHandle (class_ptr, Selector.GetHandle ("application:performFetchWithCompletionHandler:"), application__handle__, (IntPtr) block_ptr_completionHandler);
			} finally {
				b_completionHandler.Dispose ();
			}
		}

		/// <summary>
		/// The UserNotificationCenter overloads are told apart by the second parameter type: a
		/// UNNotification selects willPresent, and a UNNotificationResponse selects didReceive.
		/// </summary>
		[Export ("userNotificationCenter:willPresentNotification:withCompletionHandler:")]
		public static void UserNotificationCenter (UNUserNotificationCenter center, UNNotification notification, [BlockProxy (typeof (ObjCRuntime.Trampolines.NIDActionArity1V2))] Action<UNNotificationPresentationOptions> completionHandler)
		{
			var center__handle__ = center.GetNonNullHandle (nameof (center));
			var notification__handle__ = notification.GetNonNullHandle (nameof (notification));
			if (completionHandler is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (completionHandler));
			// The handler receives a UNNotificationPresentationOptions value, so this uses the V2
			// trampoline rather than the V1 used for fetch results.
			var b_completionHandler = ObjCRuntime.Trampolines.SDActionArity1V2.CreateBlock (completionHandler);
			try {
				BlockLiteral *block_ptr_completionHandler = &b_completionHandler;
				ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (class_ptr, Selector.GetHandle ("userNotificationCenter:willPresentNotification:withCompletionHandler:"), center__handle__, notification__handle__, (IntPtr) block_ptr_completionHandler);
			} finally {
				b_completionHandler.Dispose ();
			}
		}

		[Export ("userNotificationCenter:didReceiveNotificationResponse:withCompletionHandler:")]
		public static void UserNotificationCenter (UNUserNotificationCenter center, UNNotificationResponse response, [BlockProxy (typeof (ObjCRuntime.Trampolines.NIDAction))] Action completionHandler)
		{
			var center__handle__ = center.GetNonNullHandle (nameof (center));
			var response__handle__ = response.GetNonNullHandle (nameof (response));
			if (completionHandler is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (completionHandler));
			var b_completionHandler = ObjCRuntime.Trampolines.SDAction.CreateBlock (completionHandler);
			try {
				BlockLiteral *block_ptr_completionHandler = &b_completionHandler;
				ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (class_ptr, Selector.GetHandle ("userNotificationCenter:didReceiveNotificationResponse:withCompletionHandler:"), center__handle__, response__handle__, (IntPtr) block_ptr_completionHandler);
			} finally {
				b_completionHandler.Dispose ();
			}
		}

		/// <summary>
		/// Sends the WithCenter-style willPresent selector and is otherwise the same as the
		/// UserNotificationCenter overload taking a UNNotification.
		/// </summary>
		[Export ("userNotificationCenterWithCenter:willPresentNotification:withCompletionHandler:")]
		public static void WillPresentNotification (UNUserNotificationCenter center, UNNotification notification, [BlockProxy (typeof (ObjCRuntime.Trampolines.NIDActionArity1V2))] Action<UNNotificationPresentationOptions> completionHandler)
		{
			var center__handle__ = center.GetNonNullHandle (nameof (center));
			var notification__handle__ = notification.GetNonNullHandle (nameof (notification));
			if (completionHandler is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (completionHandler));
			var b_completionHandler = ObjCRuntime.Trampolines.SDActionArity1V2.CreateBlock (completionHandler);
			try {
				BlockLiteral *block_ptr_completionHandler = &b_completionHandler;
				ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (class_ptr, Selector.GetHandle ("userNotificationCenterWithCenter:willPresentNotification:withCompletionHandler:"), center__handle__, notification__handle__, (IntPtr) block_ptr_completionHandler);
			} finally {
				b_completionHandler.Dispose ();
			}
		}

		/// <summary>
		/// This is a class-level property. The getter's GetNSObject returns the existing managed
		/// wrapper for the handle or creates one, and returns null when the native value is nil.
		/// The setter passes a zero handle for null, and the native side holds the value strongly.
		/// </summary>
		public static NSObject WeakIntegrationDelegate {
			[Export ("integrationDelegate", ArgumentSemantic.Strong)]
			get {
				return Runtime.GetNSObject (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("integrationDelegate")));
			}
			[Export ("setIntegrationDelegate:", ArgumentSemantic.Strong)]
			set {
				var arg0 = value.GetHandle ();
				ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (class_ptr, Selector.GetHandle ("setIntegrationDelegate:"), arg0);
			}
		}

		/// <summary>
		/// Used by the runtime to wrap a native pointer without reflection. The handle constructor
		/// adopts the existing object instead of allocating a new one.
		/// </summary>
		public static NSObject _Xamarin_ConstructNSObject (NativeHandle nativeHandle)
		{
			return new UAAppIntegration (nativeHandle);
		}

		public static INativeObject _Xamarin_ConstructINativeObject (NativeHandle nativeHandle, bool owns)
		{
			var ret = new UAAppIntegration (nativeHandle);
			// When the caller already owns a reference, one is released so the wrapper does not
			// hold it twice.
			if (ret is not null && owns)
				Runtime.TryReleaseINativeObject (ret);
			return ret;
		}

	} /* class UAAppIntegration */
}
