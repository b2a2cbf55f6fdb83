namespace ElnoNix {
	[Foundation.Register ("UAChannel", true)]
	public class UAChannel : Foundation.NSObject, IUAComponent
	{
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("UAChannel");

		public override ObjCRuntime.NativeHandle ClassHandle {
			get {
				return class_ptr;
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected UAChannel (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal UAChannel (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[Foundation.Export ("addTag:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual void AddTag (string tag)
		{
			if (tag is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (tag));
			var tag_ptr = CoreFoundation.CFString.CreateNative (tag);
			if (IsDirectBinding) {
				ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("addTag:"), tag_ptr);
			} else {
				ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("addTag:"), tag_ptr);
			}
			CoreFoundation.CFString.ReleaseNative (tag_ptr);
		}

		[Foundation.Export ("addTags:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual void AddTags (string [] tags)
		{
			if (tags is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (tags));
			var tags_ptr = Foundation.NSArray.FromStrings (tags);
			if (IsDirectBinding) {
				ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("addTags:"), tags_ptr.Handle);
			} else {
				ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("addTags:"), tags_ptr.Handle);
			}
			tags_ptr.Dispose ();
		}

		[Foundation.Export ("addTags:group:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual void AddTags (string [] tags, string group)
		{
			if (tags is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (tags));
			if (group is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (group));
			var tags_ptr = Foundation.NSArray.FromStrings (tags);
			var group_ptr = CoreFoundation.CFString.CreateNative (group);
			if (IsDirectBinding) {
				ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("addTags:group:"), tags_ptr.Handle, group_ptr);
			} else {
				ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("addTags:group:"), tags_ptr.Handle, group_ptr);
			}
			tags_ptr.Dispose ();
			CoreFoundation.CFString.ReleaseNative (group_ptr);
		}

		[Foundation.Export ("applyAttributeMutations:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual void ApplyAttributeMutations (UAAttributeMutations mutations)
		{
			var mutations__handle__ = ObjCRuntime.NativeObjectExtensions.GetNonNullHandle (mutations, nameof (mutations));
			if (IsDirectBinding) {
				ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("applyAttributeMutations:"), mutations__handle__);
			} else {
				ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("applyAttributeMutations:"), mutations__handle__);
			}
		}

		[Foundation.Export ("editAttributes")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual UAAttributesEditor? EditAttributes ()
		{
			if (IsDirectBinding) {
				return ObjCRuntime.Runtime.GetNSObject<UAAttributesEditor> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("editAttributes")));
			} else {
				return ObjCRuntime.Runtime.GetNSObject<UAAttributesEditor> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("editAttributes")));
			}
		}

		[Foundation.Export ("editAttributes:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual unsafe void EditAttributes ([ObjCRuntime.BlockProxy (typeof (ObjCRuntime.Trampolines.NIDActionArity1V4))] System.Action<UAAttributesEditor> editorBlock)
		{
			if (editorBlock is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (editorBlock));
			var editorBlock_blockLiteral = ObjCRuntime.Trampolines.SDActionArity1V4.CreateBlock (editorBlock);
			try {
				var editorBlock_blockLiteralPtr = &editorBlock_blockLiteral;
				if (IsDirectBinding) {
					ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("editAttributes:"), (ObjCRuntime.NativeHandle) ((nint) (void*) editorBlock_blockLiteralPtr));
				} else {
					ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("editAttributes:"), (ObjCRuntime.NativeHandle) ((nint) (void*) editorBlock_blockLiteralPtr));
				}
			} finally {
				editorBlock_blockLiteral.Dispose ();
			}
		}

		[Foundation.Export ("editSubscriptionLists")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual UASubscriptionListEditor? EditSubscriptionLists ()
		{
			if (IsDirectBinding) {
				return ObjCRuntime.Runtime.GetNSObject<UASubscriptionListEditor> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("editSubscriptionLists")));
			} else {
				return ObjCRuntime.Runtime.GetNSObject<UASubscriptionListEditor> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("editSubscriptionLists")));
			}
		}

		[Foundation.Export ("editSubscriptionLists:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual unsafe void EditSubscriptionLists ([ObjCRuntime.BlockProxy (typeof (ObjCRuntime.Trampolines.NIDActionArity1V5))] System.Action<UASubscriptionListEditor> editorBlock)
		{
			if (editorBlock is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (editorBlock));
			var editorBlock_blockLiteral = ObjCRuntime.Trampolines.SDActionArity1V5.CreateBlock (editorBlock);
			try {
				var editorBlock_blockLiteralPtr = &editorBlock_blockLiteral;
				if (IsDirectBinding) {
					ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("editSubscriptionLists:"), (ObjCRuntime.NativeHandle) ((nint) (void*) editorBlock_blockLiteralPtr));
				} else {
					ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("editSubscriptionLists:"), (ObjCRuntime.NativeHandle) ((nint) (void*) editorBlock_blockLiteralPtr));
				}
			} finally {
				editorBlock_blockLiteral.Dispose ();
			}
		}

		[Foundation.Export ("editTagGroups")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual UATagGroupsEditor? EditTagGroups ()
		{
			if (IsDirectBinding) {
				return ObjCRuntime.Runtime.GetNSObject<UATagGroupsEditor> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("editTagGroups")));
			} else {
				return ObjCRuntime.Runtime.GetNSObject<UATagGroupsEditor> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("editTagGroups")));
			}
		}

		[Foundation.Export ("editTagGroups:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual unsafe void EditTagGroups ([ObjCRuntime.BlockProxy (typeof (ObjCRuntime.Trampolines.NIDActionArity1V6))] System.Action<UATagGroupsEditor> editorBlock)
		{
			if (editorBlock is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (editorBlock));
			var editorBlock_blockLiteral = ObjCRuntime.Trampolines.SDActionArity1V6.CreateBlock (editorBlock);
			try {
				var editorBlock_blockLiteralPtr = &editorBlock_blockLiteral;
				if (IsDirectBinding) {
					ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("editTagGroups:"), (ObjCRuntime.NativeHandle) ((nint) (void*) editorBlock_blockLiteralPtr));
				} else {
					ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("editTagGroups:"), (ObjCRuntime.NativeHandle) ((nint) (void*) editorBlock_blockLiteralPtr));
				}
			} finally {
				editorBlock_blockLiteral.Dispose ();
			}
		}

		[Foundation.Export ("editTags")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual UATagEditor? EditTags ()
		{
			if (IsDirectBinding) {
				return ObjCRuntime.Runtime.GetNSObject<UATagEditor> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("editTags")));
			} else {
				return ObjCRuntime.Runtime.GetNSObject<UATagEditor> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("editTags")));
			}
		}

		[Foundation.Export ("editTags:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual unsafe void EditTags ([ObjCRuntime.BlockProxy (typeof (ObjCRuntime.Trampolines.NIDActionArity1V7))] System.Action<UATagEditor> editorBlock)
		{
			if (editorBlock is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (editorBlock));
			var editorBlock_blockLiteral = ObjCRuntime.Trampolines.SDActionArity1V7.CreateBlock (editorBlock);
			try {
				var editorBlock_blockLiteralPtr = &editorBlock_blockLiteral;
				if (IsDirectBinding) {
					ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("editTags:"), (ObjCRuntime.NativeHandle) ((nint) (void*) editorBlock_blockLiteralPtr));
				} else {
					ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("editTags:"), (ObjCRuntime.NativeHandle) ((nint) (void*) editorBlock_blockLiteralPtr));
				}
			} finally {
				editorBlock_blockLiteral.Dispose ();
			}
		}

		[Foundation.Export ("enableChannelCreation")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual void EnableChannelCreation ()
		{
			if (IsDirectBinding) {
				ApiDefinitions.Messaging.void_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("enableChannelCreation"));
			} else {
				ApiDefinitions.Messaging.void_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("enableChannelCreation"));
			}
		}

		[Foundation.Export ("fetchSubscriptionListsWithCompletionHandler:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual unsafe void FetchSubscriptionLists ([ObjCRuntime.BlockProxy (typeof (ObjCRuntime.Trampolines.NIDActionArity1V8))] System.Action<string []> completionHandler)
		{
			if (completionHandler is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (completionHandler));
			var completionHandler_blockLiteral = ObjCRuntime.Trampolines.SDActionArity1V8.CreateBlock (completionHandler);
			try {
				var completionHandler_blockLiteralPtr = &completionHandler_blockLiteral;
				if (IsDirectBinding) {
					ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("fetchSubscriptionListsWithCompletionHandler:"), (ObjCRuntime.NativeHandle) ((nint) (void*) completionHandler_blockLiteralPtr));
				} else {
					ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("fetchSubscriptionListsWithCompletionHandler:"), (ObjCRuntime.NativeHandle) ((nint) (void*) completionHandler_blockLiteralPtr));
				}
			} finally {
				completionHandler_blockLiteral.Dispose ();
			}
		}

		[Foundation.Export ("removeTag:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual void RemoveTag (string tag)
		{
			if (tag is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (tag));
			var tag_ptr = CoreFoundation.CFString.CreateNative (tag);
			if (IsDirectBinding) {
				ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("removeTag:"), tag_ptr);
			} else {
				ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("removeTag:"), tag_ptr);
			}
			CoreFoundation.CFString.ReleaseNative (tag_ptr);
		}

		[Foundation.Export ("removeTags:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual void RemoveTags (string [] tags)
		{
			if (tags is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (tags));
			var tags_ptr = Foundation.NSArray.FromStrings (tags);
			if (IsDirectBinding) {
				ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("removeTags:"), tags_ptr.Handle);
			} else {
				ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("removeTags:"), tags_ptr.Handle);
			}
			tags_ptr.Dispose ();
		}

		[Foundation.Export ("removeTags:group:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual void RemoveTags (string [] tags, string group)
		{
			if (tags is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (tags));
			if (group is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (group));
			var tags_ptr = Foundation.NSArray.FromStrings (tags);
			var group_ptr = CoreFoundation.CFString.CreateNative (group);
			if (IsDirectBinding) {
				ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("removeTags:group:"), tags_ptr.Handle, group_ptr);
			} else {
				ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("removeTags:group:"), tags_ptr.Handle, group_ptr);
			}
			tags_ptr.Dispose ();
			CoreFoundation.CFString.ReleaseNative (group_ptr);
		}

		[Foundation.Export ("setTags:group:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual void SetTags (string [] tags, string group)
		{
			if (tags is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (tags));
			if (group is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (group));
			var tags_ptr = Foundation.NSArray.FromStrings (tags);
			var group_ptr = CoreFoundation.CFString.CreateNative (group);
			if (IsDirectBinding) {
				ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("setTags:group:"), tags_ptr.Handle, group_ptr);
			} else {
				ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("setTags:group:"), tags_ptr.Handle, group_ptr);
			}
			tags_ptr.Dispose ();
			CoreFoundation.CFString.ReleaseNative (group_ptr);
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string? ChannelCreatedEvent {
			[Foundation.Export ("channelCreatedEvent")]
			get {
				return CoreFoundation.CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("channelCreatedEvent")));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string? ChannelExistingKey {
			[Foundation.Export ("channelExistingKey")]
			get {
				return CoreFoundation.CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("channelExistingKey")));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string? ChannelIdentifierKey {
			[Foundation.Export ("channelIdentifierKey")]
			get {
				return CoreFoundation.CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("channelIdentifierKey")));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public static string? ChannelUpdatedEvent {
			[Foundation.Export ("channelUpdatedEvent")]
			get {
				return CoreFoundation.CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("channelUpdatedEvent")));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string? Identifier {
			[Foundation.Export ("identifier")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("identifier")));
				} else {
					return CoreFoundation.CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("identifier")));
				}
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual bool IsChannelTagRegistrationEnabled {
			[Foundation.Export ("isChannelTagRegistrationEnabled")]
			get {
				if (IsDirectBinding) {
					return ApiDefinitions.Messaging.bool_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("isChannelTagRegistrationEnabled")) != 0;
				} else {
					return ApiDefinitions.Messaging.bool_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("isChannelTagRegistrationEnabled")) != 0;
				}
			}

			[Foundation.Export ("setIsChannelTagRegistrationEnabled:")]
			set {
				if (IsDirectBinding) {
					ApiDefinitions.Messaging.void_objc_msgSend_bool (this.Handle, ObjCRuntime.Selector.GetHandle ("setIsChannelTagRegistrationEnabled:"), value ? (byte) 1 : (byte) 0);
				} else {
					ApiDefinitions.Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("setIsChannelTagRegistrationEnabled:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public static UAChannel? Shared {
			[Foundation.Export ("shared", ObjCRuntime.ArgumentSemantic.Weak)]
			get {
				return ObjCRuntime.Runtime.GetNSObject<UAChannel> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("shared")));
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string []? Tags {
			[Foundation.Export ("tags", ObjCRuntime.ArgumentSemantic.Retain)]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFArray.StringArrayFromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("tags")));
				} else {
					return CoreFoundation.CFArray.StringArrayFromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("tags")));
				}
			}

			[Foundation.Export ("setTags:", ObjCRuntime.ArgumentSemantic.Retain)]
			set {
				if (value is null)
					ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (value));
				var value_ptr = Foundation.NSArray.FromStrings (value);
				if (IsDirectBinding) {
					ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("setTags:"), value_ptr.Handle);
				} else {
					ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("setTags:"), value_ptr.Handle);
				}
				value_ptr.Dispose ();
			}
		}

		public static Foundation.NSObject _Xamarin_ConstructNSObject (ObjCRuntime.NativeHandle nativeHandle)
		{
			return new UAChannel (nativeHandle);
		}

		public static ObjCRuntime.INativeObject _Xamarin_ConstructINativeObject (ObjCRuntime.NativeHandle nativeHandle, bool owns)
		{
			var channel = new UAChannel (nativeHandle);
			if (channel is not null && owns)
				ObjCRuntime.Runtime.TryReleaseINativeObject (channel);
			return channel;
		}
	}
}
