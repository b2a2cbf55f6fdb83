using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using CoreFoundation;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace ElnoNix {
	[Register ("UAPreferenceCenterConfigChannelSubscription", true)]
	public class UAPreferenceCenterConfigChannelSubscription : NSObject, INSObjectFactory {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("UAPreferenceCenterConfigChannelSubscription");

		public override NativeHandle ClassHandle { get { return class_ptr; } }
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected UAPreferenceCenterConfigChannelSubscription (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == System.Reflection.Assembly.GetExecutingAssembly ();
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal UAPreferenceCenterConfigChannelSubscription (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == System.Reflection.Assembly.GetExecutingAssembly ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UAPreferenceConfigCommonDisplay? Display {
			[Export ("display", ArgumentSemantic.Strong)]
			get {
				UAPreferenceConfigCommonDisplay? ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UAPreferenceConfigCommonDisplay> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("display")));
				} else {
					ret = Runtime.GetNSObject<UAPreferenceConfigCommonDisplay> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("display")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string? Identifier {
			[Export ("identifier")]
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("identifier")));
				} else {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("identifier")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string? SubscriptionID {
			[Export ("subscriptionID")]
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("subscriptionID")));
				} else {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("subscriptionID")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UAPreferenceCenterConfigItemType Type {
			[Export ("type")]
			get {
				UAPreferenceCenterConfigItemType ret;
				if (IsDirectBinding) {
					ret = (UAPreferenceCenterConfigItemType) ApiDefinitions.Messaging.UIntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("type"));
				} else {
					ret = (UAPreferenceCenterConfigItemType) ApiDefinitions.Messaging.UIntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("type"));
				}
				return ret;
			}
		}

	} /* class UAPreferenceCenterConfigChannelSubscription */
}
