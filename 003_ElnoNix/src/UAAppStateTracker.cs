/*
 * Wraps the native UAAppStateTracker, which has no public constructor here. Managed code reaches
 * the shared instance through Shared and reads its current State. The remaining static properties
 * return notification name strings read from the native class, and the factory methods let the
 * runtime wrap native pointers of this type.
 */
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
	[Register ("UAAppStateTracker", true)]
	public unsafe class UAAppStateTracker : NSObject, INSObjectFactory {
		/// <summary>
		/// Resolved once by name. The static getters all send their selectors to this class
		/// pointer, while State goes to an instance.
		/// </summary>
		static readonly NativeHandle class_ptr = Class.GetHandle ("UAAppStateTracker");

		public override NativeHandle ClassHandle => class_ptr;

		/// <summary>
		/// Only protected constructors exist, so code outside subclasses gets instances from Shared
		/// or from native wrapping.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected UAAppStateTracker (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal UAAppStateTracker (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[Export ("shared", ArgumentSemantic.Strong)]
		public static UAAppStateTracker Shared {
			get {
				// GetNSObject<T> reuses a managed wrapper already tied to the handle or makes one,
				// and returns null if the native class returns nil.
				return Runtime.GetNSObject<UAAppStateTracker> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("shared")));
			}
		}

		[Export ("didBecomeActiveNotification")]
		public static string DidBecomeActiveNotification {
			get {
				// CFString.FromHandle turns the returned NSString into a managed string, and a nil
				// result becomes null.
				return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("didBecomeActiveNotification")));
			}
		}

		[Export ("didEnterBackgroundNotification")]
		public static string DidEnterBackgroundNotification {
			get {
				return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("didEnterBackgroundNotification")));
			}
		}

		[Export ("didTransitionToBackground")]
		public static string DidTransitionToBackground {
			get {
				return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("didTransitionToBackground")));
			}
		}

		[Export ("didTransitionToForeground")]
		public static string DidTransitionToForeground {
			get {
				return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("didTransitionToForeground")));
			}
		}

		[Export ("state")]
		public virtual UAApplicationState State {
			get {
				// IsDirectBinding picks objc_msgSend on Handle for this binding's own type and
				// objc_msgSendSuper on SuperHandle for subclasses, so a subclass override of State
				// does not call itself.
				if (IsDirectBinding) {
					// The native NSUInteger comes back as a pointer-sized unsigned value, which is
					// widened to ulong and cast to UAApplicationState. A number outside the enum's
					// named members is kept as-is, not rejected.
					return (UAApplicationState) ((ulong) ApiDefinitions.Messaging.UIntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("state")));
				} else {
					return (UAApplicationState) ((ulong) ApiDefinitions.Messaging.UIntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("state")));
				}
			}
		}

		[Export ("willEnterForegroundNotification")]
		public static string WillEnterForegroundNotification {
			get {
				return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("willEnterForegroundNotification")));
			}
		}

		[Export ("willResignActiveNotification")]
		public static string WillResignActiveNotification {
			get {
				return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("willResignActiveNotification")));
			}
		}

		[Export ("willTerminateNotification")]
		public static string WillTerminateNotification {
			get {
				return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("willTerminateNotification")));
			}
		}
		public static NSObject _Xamarin_ConstructNSObject (NativeHandle nativeHandle)
		{
			return new UAAppStateTracker (nativeHandle);
		}

		/// <summary>
		/// An owned reference is released once after wrapping, so the wrapper's own reference
		/// replaces the caller's.
		/// </summary>
		public static INativeObject _Xamarin_ConstructINativeObject (NativeHandle nativeHandle, bool owns)
		{
			var ret = new UAAppStateTracker (nativeHandle);
			if (ret is not null && owns)
				Runtime.TryReleaseINativeObject (ret);
			return ret;
		}

	} /* class UAAppStateTracker */
}
