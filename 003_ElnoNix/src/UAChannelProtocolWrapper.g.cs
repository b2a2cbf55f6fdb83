using CoreFoundation;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using System;
using ElnoNix;

#nullable enable

namespace ElnoNix {
	internal sealed class UAChannelProtocolWrapper : BaseWrapper, IUAChannelProtocol {
		[Preserve (Conditional = true)]
		public UAChannelProtocolWrapper (NativeHandle handle, bool owns)
			: base (handle, owns)
		{
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool IsChannelTagRegistrationEnabled {
			[Export ("isChannelTagRegistrationEnabled")]
			get {
				return global::ApiDefinitions.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("isChannelTagRegistrationEnabled")) != 0;
			}
			[Export ("setIsChannelTagRegistrationEnabled:")]
			set {
				global::ApiDefinitions.Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setIsChannelTagRegistrationEnabled:"), value ? (byte) 1 : (byte) 0);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public string Identifier {
			[Export ("identifier")]
			get {
				return CFString.FromHandle (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("identifier")))!;
			}
		}

		[Export ("editTags")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public UATagEditor EditTags ()
		{
			return Runtime.GetNSObject<UATagEditor> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("editTags")))!;
		}

		[Export ("editTags:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		unsafe public void EditTags ([BlockProxy (typeof (ObjCRuntime.Trampolines.NIDActionArity1V7))] System.Action<UATagEditor> editorBlock)
		{
			if (editorBlock is null)
				ThrowHelper.ThrowArgumentNullException ("editorBlock");
			var __editorBlock = ObjCRuntime.Trampolines.SDActionArity1V7.CreateBlock (editorBlock);

			try {
				var __block_block = &__editorBlock;
				global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("editTags:"), (IntPtr) (__block_block));
			} finally {
				__editorBlock.Dispose ();
			}
		}

		[Export ("editTagGroups")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public UATagGroupsEditor EditTagGroups ()
		{
			return Runtime.GetNSObject<UATagGroupsEditor> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("editTagGroups")))!;
		}

		[Export ("editTagGroups:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		unsafe public void EditTagGroups ([BlockProxy (typeof (ObjCRuntime.Trampolines.NIDActionArity1V6))] System.Action<UATagGroupsEditor> editorBlock)
		{
			if (editorBlock is null)
				ThrowHelper.ThrowArgumentNullException ("editorBlock");
			var __editorBlock = ObjCRuntime.Trampolines.SDActionArity1V6.CreateBlock (editorBlock);

			try {
				var __block_block = &__editorBlock;
				global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("editTagGroups:"), (IntPtr) (__block_block));
			} finally {
				__editorBlock.Dispose ();
			}
		}

		[Export ("editSubscriptionLists")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public UASubscriptionListEditor EditSubscriptionLists ()
		{
			return Runtime.GetNSObject<UASubscriptionListEditor> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("editSubscriptionLists")))!;
		}

		[Export ("editSubscriptionLists:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		unsafe public void EditSubscriptionLists ([BlockProxy (typeof (ObjCRuntime.Trampolines.NIDActionArity1V5))] System.Action<UASubscriptionListEditor> editorBlock)
		{
			if (editorBlock is null)
				ThrowHelper.ThrowArgumentNullException ("editorBlock");
			var __editorBlock = ObjCRuntime.Trampolines.SDActionArity1V5.CreateBlock (editorBlock);

			try {
				var __block_block = &__editorBlock;
				global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("editSubscriptionLists:"), (IntPtr) (__block_block));
			} finally {
				__editorBlock.Dispose ();
			}
		}

		[Export ("fetchSubscriptionListsWithCompletionHandler:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		unsafe public void FetchSubscriptionLists ([BlockProxy (typeof (ObjCRuntime.Trampolines.NIDActionArity1V8))] System.Action<string[]?> completionHandler)
		{
			if (completionHandler is null)
				ThrowHelper.ThrowArgumentNullException ("completionHandler");
			var __completionHandler = ObjCRuntime.Trampolines.SDActionArity1V8.CreateBlock (completionHandler);

			try {
				var __block_block = &__completionHandler;
				global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("fetchSubscriptionListsWithCompletionHandler:"), (IntPtr) (__block_block));
			} finally {
				__completionHandler.Dispose ();
			}
		}

		[Export ("editAttributes")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public UAAttributesEditor EditAttributes ()
		{
			return Runtime.GetNSObject<UAAttributesEditor> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("editAttributes")))!;
		}

		[Export ("editAttributes:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		unsafe public void EditAttributes ([BlockProxy (typeof (ObjCRuntime.Trampolines.NIDActionArity1V4))] System.Action<UAAttributesEditor> editorBlock)
		{
			if (editorBlock is null)
				ThrowHelper.ThrowArgumentNullException ("editorBlock");
			var __editorBlock = ObjCRuntime.Trampolines.SDActionArity1V4.CreateBlock (editorBlock);

			try {
				var __block_block = &__editorBlock;
				global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("editAttributes:"), (IntPtr) (__block_block));
			} finally {
				__editorBlock.Dispose ();
			}
		}

		[Export ("enableChannelCreation")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void EnableChannelCreation ()
		{
			global::ApiDefinitions.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("enableChannelCreation"));
		}

		public static ObjCRuntime.INativeObject _Xamarin_ConstructINativeObject (ObjCRuntime.NativeHandle nativeHandle, bool owns)
		{
			return new UAChannelProtocolWrapper (nativeHandle, owns);
		}
	}
}
