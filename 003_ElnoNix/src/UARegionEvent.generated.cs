/*
 * Wraps a native region event object so managed code can create one and read its fields. The
 * static constructor looks up the native class once and stores it in class_ptr. The two static
 * factory methods and the RegionIDKey getter send their messages to that class handle. The
 * instance getters read through Handle, or through SuperHandle when the constructors have set
 * IsDirectBinding to false. The runtime calls the two _Xamarin_Construct methods to wrap native
 * handles it passes back.
 */
using CoreFoundation;
using ObjCRuntime;

namespace ElnoNix {
	[global::Foundation.Register("UARegionEvent", true)]
	public partial class UARegionEvent : global::Foundation.NSObject, global::ElnoNix.IUAEvent {
		
		
		/// <summary>
		/// Returns class_ptr, the native class handle set in the static constructor.
		/// </summary>
		public override global::ObjCRuntime.NativeHandle ClassHandle=>class_ptr;
		/// <summary>
		/// Lets a subclass create the managed object without running a native initializer; the flag
		/// is passed straight to NSObject.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected UARegionEvent (global::Foundation.NSObjectFlag t) : base (t)
		{
			// IsDirectBinding is true only when the runtime type comes from the binding assembly
			// itself. For a subclass defined in another assembly it is false, and the getters use
			// objc_msgSendSuper so they reach the native base implementation instead of the
			// subclass.
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}
		
		/// <summary>
		/// Wraps a native object that already exists, given by its handle; both construct methods
		/// at the end of the class use this constructor.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal UARegionEvent (global::ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}
		/// <summary>
		/// Converts both strings to native CFStrings and widens the boundary enum through ulong to
		/// nuint before sending the class message. A null regionID or source throws before any
		/// native string is allocated.
		/// </summary>
		[global::Foundation.Export ("regionEventWithRegionID:source:boundaryEvent:")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static global::ElnoNix.UARegionEvent RegionEvent (string regionID, string source, global::ElnoNix.UABoundaryEvent boundaryEvent)
		{
			if (regionID is null)
				global::ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (regionID));
			if (source is null)
				global::ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (source));
			var __arg0 = CFString.CreateNative (regionID);
var __arg1 = CFString.CreateNative (source);
var __ret = ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle_UIntPtr (class_ptr, Selector.GetHandle ("regionEventWithRegionID:source:boundaryEvent:"), __arg0, __arg1, (nuint) (ulong) boundaryEvent);
global::ElnoNix.UARegionEvent __result4 = global::ObjCRuntime.Runtime.GetNSObject<global::ElnoNix.UARegionEvent> (__ret);
// The native strings are released only after the send and the wrapping of its result, so they stay
// valid for the whole call.
CoreFoundation.CFString.ReleaseNative (__arg0);
CoreFoundation.CFString.ReleaseNative (__arg1);
return __result4;
		}
		
		/// <summary>
		/// Works like the three-argument overload but also passes a circular and a proximity
		/// region. Only the two strings are null-checked; the region handles are passed as they
		/// are.
		/// </summary>
		[global::Foundation.Export ("regionEventWithRegionID:source:boundaryEvent:circularRegion:proximityRegion:")]
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static global::ElnoNix.UARegionEvent RegionEvent (string regionID, string source, global::ElnoNix.UABoundaryEvent boundaryEvent, global::ElnoNix.UACircularRegion circularRegion, global::ElnoNix.UAProximityRegion proximityRegion)
		{
			if (regionID is null)
				global::ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (regionID));
			if (source is null)
				global::ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (source));
			// The variables are numbered in creation order, not argument order. The send passes
			// the strings (__arg2, __arg3) first, then boundaryEvent, then the region handles
			// (__arg0, __arg1), which matches the selector's parameter order.
			var __arg0 = circularRegion.GetHandle ();
var __arg1 = proximityRegion.GetHandle ();
var __arg2 = CFString.CreateNative (regionID);
var __arg3 = CFString.CreateNative (source);
var __ret = ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle_UIntPtr_NativeHandle_NativeHandle (class_ptr, Selector.GetHandle ("regionEventWithRegionID:source:boundaryEvent:circularRegion:proximityRegion:"), __arg2, __arg3, (nuint) (ulong) boundaryEvent, __arg0, __arg1);
global::ElnoNix.UARegionEvent __result5 = global::ObjCRuntime.Runtime.GetNSObject<global::ElnoNix.UARegionEvent> (__ret);
CoreFoundation.CFString.ReleaseNative (__arg2);
CoreFoundation.CFString.ReleaseNative (__arg3);
return __result5;
		}
		/// <summary>
		/// Each instance getter sends its selector to Handle when IsDirectBinding is true and to
		/// SuperHandle otherwise, then wraps the returned native handle as the managed type.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::ElnoNix.UACircularRegion CircularRegion {
			[global::Foundation.Export ("circularRegion", global::ObjCRuntime.ArgumentSemantic.Strong)]
			get {
				return IsDirectBinding ? global::ObjCRuntime.Runtime.GetNSObject<global::ElnoNix.UACircularRegion> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("circularRegion"))) : global::ObjCRuntime.Runtime.GetNSObject<global::ElnoNix.UACircularRegion> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("circularRegion")));
			}
			}
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Foundation.NSDictionary Data {
			// The Copy semantic is only metadata on the export; the getter wraps whatever
			// dictionary the native object returns.
			[global::Foundation.Export ("data", global::ObjCRuntime.ArgumentSemantic.Copy)]
			get {
				return IsDirectBinding ? global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSDictionary> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("data"))) : global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSDictionary> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("data")));
			}
			}
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string EventType {
			[global::Foundation.Export ("eventType")]
			get {
				return IsDirectBinding ? CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("eventType"))) : CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("eventType")));
			}
			}
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Foundation.NSDictionary Payload {
			[global::Foundation.Export ("payload", global::ObjCRuntime.ArgumentSemantic.Copy)]
			get {
				return IsDirectBinding ? global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSDictionary> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("payload"))) : global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSDictionary> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("payload")));
			}
			}
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::ElnoNix.UAEventPriority Priority {
			[global::Foundation.Export ("priority")]
			get {
				// The native unsigned integer comes back as nuint and is cast through ulong to the
				// enum, the same way boundaryEvent is passed in.
				return IsDirectBinding ? (global::ElnoNix.UAEventPriority) (ulong) ApiDefinitions.Messaging.UIntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("priority")) : (global::ElnoNix.UAEventPriority) (ulong) ApiDefinitions.Messaging.UIntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("priority"));
			}
			}
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::ElnoNix.UAProximityRegion ProximityRegion {
			[global::Foundation.Export ("proximityRegion", global::ObjCRuntime.ArgumentSemantic.Strong)]
			get {
				return IsDirectBinding ? global::ObjCRuntime.Runtime.GetNSObject<global::ElnoNix.UAProximityRegion> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("proximityRegion"))) : global::ObjCRuntime.Runtime.GetNSObject<global::ElnoNix.UAProximityRegion> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("proximityRegion")));
			}
			}
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string RegionID {
			[global::Foundation.Export ("regionID")]
			get {
				return IsDirectBinding ? CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("regionID"))) : CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("regionID")));
			}
			}
		/// <summary>
		/// This property is static, so the selector goes to the class handle and there is no
		/// IsDirectBinding branch.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string RegionIDKey {
			[global::Foundation.Export ("regionIDKey")]
			get {
				return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("regionIDKey")));
			}
			}
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string Source {
			[global::Foundation.Export ("source")]
			get {
				return IsDirectBinding ? CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("source"))) : CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("source")));
			}
			}
		/// <summary>
		/// Looks up the native class by name once, before any factory method or property uses
		/// class_ptr.
		/// </summary>
		static UARegionEvent ()
		{
			class_ptr = Class.GetHandle ("UARegionEvent");
		}

		/// <summary>
		/// The runtime calls this to create a managed wrapper for a native instance it encounters.
		/// </summary>
		public static global::Foundation.NSObject _Xamarin_ConstructNSObject (global::ObjCRuntime.NativeHandle nativeHandle)
		{
			return new UARegionEvent (nativeHandle);
		}

		/// <summary>
		/// When owns is true, the caller is handing over a reference it holds, and that reference
		/// is released through TryReleaseINativeObject once the wrapper exists.
		/// </summary>
		public static global::ObjCRuntime.INativeObject _Xamarin_ConstructINativeObject (global::ObjCRuntime.NativeHandle nativeHandle, bool owns)
		{
			var ret = new global::ElnoNix.UARegionEvent (nativeHandle);
			if (ret is not null && owns)
				global::ObjCRuntime.Runtime.TryReleaseINativeObject (ret);
			return ret;
		}
	}

}
