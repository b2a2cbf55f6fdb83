/*
 * Wraps the native UAApplicationMetrics object so managed code can read a version string, an
 * updated flag and a last-open date. Each of the three properties is read-only and forwards to the
 * native getter named in its Export attribute. Both constructors are protected, so instances only
 * come from wrapping an existing native pointer.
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
	[Register ("UAApplicationMetrics", true)]
	public unsafe class UAApplicationMetrics : NSObject, INSObjectFactory {
		static readonly NativeHandle class_ptr = Class.GetHandle ("UAApplicationMetrics");

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected UAApplicationMetrics (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal UAApplicationMetrics (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		public override NativeHandle ClassHandle => class_ptr;

		[Export ("currentAppVersion")]
		public virtual string CurrentAppVersion {
			get {
				// Direct sends go to Handle for this binding's own type. Subclasses send through
				// SuperHandle so the native getter runs instead of a managed override.
				if (IsDirectBinding) {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("currentAppVersion")));
				} else {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("currentAppVersion")));
				}
			}
		}

		[Export ("isAppVersionUpdated")]
		public virtual bool IsAppVersionUpdated {
			get {
				if (IsDirectBinding) {
					// The native BOOL arrives as a byte, and any nonzero value reads as true.
					return ApiDefinitions.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("isAppVersionUpdated")) != 0;
				} else {
					return ApiDefinitions.Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("isAppVersionUpdated")) != 0;
				}
			}
		}

		[Export ("lastApplicationOpenDate", ArgumentSemantic.Copy)]
		public virtual NSDate LastApplicationOpenDate {
			get {
				// GetNSObject<NSDate> returns null when the native property is nil, so callers
				// must handle a missing date.
				if (IsDirectBinding) {
					return Runtime.GetNSObject<NSDate> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("lastApplicationOpenDate")));
				} else {
					return Runtime.GetNSObject<NSDate> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("lastApplicationOpenDate")));
				}
			}
		}
		/// <summary>
		/// Runtime factory hook that builds a wrapper around an existing native handle without
		/// allocating a new object.
		/// </summary>
		public static NSObject _Xamarin_ConstructNSObject (NativeHandle nativeHandle)
		{
			return new UAApplicationMetrics (nativeHandle);
		}

		/// <summary>
		/// When owns is true, the wrapper releases one reference right away, balancing the
		/// reference the caller passed in.
		/// </summary>
		public static INativeObject _Xamarin_ConstructINativeObject (NativeHandle nativeHandle, bool owns)
		{
			var ret = new UAApplicationMetrics (nativeHandle);
			if (ret is not null && owns)
				Runtime.TryReleaseINativeObject (ret);
			return ret;
		}

	} /* class UAApplicationMetrics */
}
