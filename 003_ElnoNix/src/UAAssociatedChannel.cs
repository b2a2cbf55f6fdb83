/*
 * Wraps a native Objective-C class so managed code can create an instance from a channel type and
 * ID and read both values back. Each constructor sets IsDirectBinding before any other call. Every
 * later call then takes one of two routes: a plain message send to Handle, or a send to
 * SuperHandle for subclasses from another assembly. The two static construct methods let the
 * runtime build a wrapper around an existing native handle.
 */
using System;
using System.ComponentModel;
using ApiDefinitions;
using ObjCRuntime;
using Foundation;
namespace ElnoNix {
	[Register ("UAAssociatedChannel", true)]
	public class UAAssociatedChannel : NSObject, INSObjectFactory {
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("UAAssociatedChannel");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		protected UAAssociatedChannel (NSObjectFlag t) : base (t)
		{
			// True only when the runtime type is declared in the binding's own assembly. A
			// subclass from another assembly gets false and routes its calls through SuperHandle.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		protected internal UAAssociatedChannel (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[Export ("initWithChannelType:channelID:")]
		[DesignatedInitializer]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public UAAssociatedChannel (UAChannelType channelType, string channelID)
			: base (NSObjectFlag.Empty)
		{
			// Checked before the native string is made, so a null ID throws without allocating
			// anything.
			if (channelID is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (channelID));
			// This native string lives only for the init call and is released right after it,
			// whichever branch ran.
			var nsstr_channelID = CoreFoundation.CFString.CreateNative (channelID);
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				// The enum goes through ulong to nuint, so an enum value of 2 is sent as native
				// unsigned 2.
				InitializeHandle (Messaging.IntPtr_objc_msgSend_UIntPtr_NativeHandle (this.Handle, Selector.GetHandle ("initWithChannelType:channelID:"), (nuint) ((ulong) channelType), nsstr_channelID), "initWithChannelType:channelID:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_UIntPtr_NativeHandle (this.SuperHandle, Selector.GetHandle ("initWithChannelType:channelID:"), (nuint) ((ulong) channelType), nsstr_channelID), "initWithChannelType:channelID:");
			}
			CoreFoundation.CFString.ReleaseNative (nsstr_channelID);
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual string ChannelID {
			[Export ("channelID")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("channelID")));
				} else {
					return CoreFoundation.CFString.FromHandle (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("channelID")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual UAChannelType ChannelType {
			[Export ("channelType")]
			get {
				UAChannelType ret;
				if (IsDirectBinding) {
					// The native unsigned result is cast back through ulong, which reverses the
					// constructor's conversion.
					ret = (UAChannelType) (ulong) Messaging.UIntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("channelType"));
				} else {
					ret = (UAChannelType) (ulong) Messaging.UIntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("channelType"));
				}
				return ret;
			}
		}

		public static NSObject _Xamarin_ConstructNSObject (NativeHandle nativeHandle)
		{
			return new ElnoNix.UAAssociatedChannel (nativeHandle);
		}
		public static INativeObject _Xamarin_ConstructINativeObject (NativeHandle nativeHandle, bool owns)
		{
			// When owns is true, TryReleaseINativeObject is called on the new wrapper, so the
			// reference handed over by the caller is not kept twice.
			var ret = new ElnoNix.UAAssociatedChannel (nativeHandle);
			if (ret is not null && owns)
				ObjCRuntime.Runtime.TryReleaseINativeObject (ret);
			return ret;
		}
	}
}
