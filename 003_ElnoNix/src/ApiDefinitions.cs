/*
 * Exposes native Objective-C classes and protocols to managed code as NSObject subclasses, so
 * callers can create, wrap and message those objects. Each concrete wrapper looks up its native
 * class handle once and returns it from ClassHandle. Instance members send their selector to the
 * object itself when IsDirectBinding is set, and through SuperHandle otherwise. Static members
 * send to the class handle. String arguments become native strings that live only for the duration
 * of one call, and returned handles are turned into managed wrappers or strings. Protocol model
 * classes always use the super path, and their base methods throw, so subclasses must supply the
 * behaviour.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Foundation;
using CoreFoundation;

using ObjCRuntime;
using ApiDefinitions;

namespace ElnoNix {
	// @interface UAirshipCoreResources : NSObject
	[Register ("UAirshipCoreResources", true)]
	public unsafe class UAirshipCoreResources : NSObject, INSObjectFactory {
		/// <summary>
		/// The native class is looked up by name once, when the type is initialized. ClassHandle,
		/// the constructors and the static Bundle getter all share this pointer.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("UAirshipCoreResources");

		/// <summary>
		/// The base NSObject uses this override to know which native class the wrapper stands for
		/// when it creates or checks instances.
		/// </summary>
		public override NativeHandle ClassHandle {
			get {
				return class_ptr;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public UAirshipCoreResources () : base (NSObjectFlag.Empty)
		{
			// True when the runtime type is declared in the same assembly as the binding. A
			// subclass from another assembly gets false, so init goes to the superclass
			// implementation through SuperHandle instead of being sent to the object directly.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				// Super send on behalf of a subclass declared outside this assembly. The native
				// init of the bound class still runs for that subclass's object.
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// Chaining constructor for subclasses. It sends no init, so the subclass must set up the
		/// native handle itself.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected UAirshipCoreResources (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native object that already exists. No init is sent, and only the binding mode is
		/// recorded.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal UAirshipCoreResources (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[Export ("bundle", ArgumentSemantic.Retain)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static NSBundle Bundle {
			get {
				// Class-level message sent to class_ptr, so no direct or super choice is needed.
				// GetNSObject returns the managed wrapper for the returned handle, or null when
				// that handle is zero.
				return Runtime.GetNSObject<NSBundle> (Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("bundle")));
			}
		}
	}

	// @interface UAirshipErrors : NSObject
	[Register ("UAirshipErrors", true)]
	public unsafe class UAirshipErrors : NSObject, INSObjectFactory {
		/// <summary>
		/// Cached handle of the native error class, used as the receiver of both static factory
		/// messages below.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("UAirshipErrors");

		public override NativeHandle ClassHandle {
			get {
				return class_ptr;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public UAirshipErrors () : base (NSObjectFlag.Empty)
		{
			// Same binding-mode test as in the other wrappers. It only matters for instances,
			// because the two factories below are static.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected UAirshipErrors (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal UAirshipErrors (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[Export ("error:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static NSError Error (string message)
		{
			// The null check runs before the native string is created, so a null message throws
			// with nothing allocated and nothing to release.
			if (message is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (message));
			// The native copy of the message exists only for the duration of this call. It is
			// released right after the result handle has been wrapped, and the returned NSError is
			// the object's only output.
			var nsmessage = CFString.CreateNative (message);
			NSError ret = Runtime.GetNSObject<NSError> (Messaging.NativeHandle_objc_msgSend_NativeHandle (class_ptr, Selector.GetHandle ("error:"), nsmessage));
			CFString.ReleaseNative (nsmessage);
			return ret;
		}

		[Export ("parseError:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static NSError ParseError (string message)
		{
			// Same rule as Error: a null message throws before any native string exists.
			if (message is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (message));
			var nsmessage = CFString.CreateNative (message);
			// Differs from Error only in the selector. Creation, send and release of the message
			// string follow the same order.
			NSError ret = Runtime.GetNSObject<NSError> (Messaging.NativeHandle_objc_msgSend_NativeHandle (class_ptr, Selector.GetHandle ("parseError:"), nsmessage));
			CFString.ReleaseNative (nsmessage);
			return ret;
		}
	}

	// @protocol UAirshipLogHandler
	[Protocol]
	[Register ("ApiDefinitions__ElnoNix_UAirshipLogHandler", false)]
	[Model]
	public abstract unsafe class UAirshipLogHandler : NSObject, IUAirshipLogHandler {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected UAirshipLogHandler () : base (NSObjectFlag.Empty)
		{
			// A model class is abstract and only ever exists as a managed subclass. Direct sends
			// are therefore never used, and init always goes through the super path.
			IsDirectBinding = false;
			InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected UAirshipLogHandler (NSObjectFlag t) : base (t)
		{
			// Skips native init, as in the other NSObjectFlag constructors, but still forces the
			// super path for later messages.
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal UAirshipLogHandler (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("logWithLogLevel:message:fileID:line:function:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void Message (UALogLevel logLevel, string message, string fileID, nint line, string function)
		{
			// The base body throws, so a subclass that overrides this method must not call base.
			// Native log messages sent to the handler reach the override with the level, text,
			// file id, line and function.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
	}

	// @interface UAirshipVersion : NSObject
	[Register ("UAirshipVersion", true)]
	public unsafe class UAirshipVersion : NSObject, INSObjectFactory {
		/// <summary>
		/// Handle of the native version class. Its only use beyond ClassHandle is as the receiver
		/// for Get.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("UAirshipVersion");

		public override NativeHandle ClassHandle {
			get {
				return class_ptr;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public UAirshipVersion () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected UAirshipVersion (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal UAirshipVersion (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[Export ("get")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string Get ()
		{
			// Class message whose returned handle is converted with CFString.FromHandle. A zero
			// handle yields null rather than an empty string.
			return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("get")));
		}
	}

	// @interface UAJavaScriptCommand : NSObject
	[Register ("UAJavaScriptCommand", true)]
	public unsafe class UAJavaScriptCommand : NSObject, INSObjectFactory {
		/// <summary>
		/// Handle of the native command class. It is used by ClassHandle, while the instance
		/// properties go through the command object itself.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("UAJavaScriptCommand");

		public override NativeHandle ClassHandle {
			get {
				return class_ptr;
			}
		}

		/// <summary>
		/// This class has no parameterless public constructor. Callers create commands through the
		/// URL initializer or wrap an existing handle.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected UAJavaScriptCommand (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal UAJavaScriptCommand (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[Export ("initWithURL:")]
		[DesignatedInitializer]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public UAJavaScriptCommand (NSUrl url) : base (NSObjectFlag.Empty)
		{
			// GetNonNullHandle throws ArgumentNullException for a null url. This happens before
			// the binding mode is chosen or any native message is sent.
			var url__handle = url.GetNonNullHandle (nameof (url));

			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				// initWithURL: is the designated initializer, so the url handle is the only input
				// the native object is built from.
				InitializeHandle (Messaging.IntPtr_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("initWithURL:"), url__handle), "initWithURL:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("initWithURL:"), url__handle), "initWithURL:");
			}
		}

		[Export ("arguments", ArgumentSemantic.Retain)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string [] Arguments {
			get {
				if (IsDirectBinding) {
					// The returned native array is converted into a managed string array with
					// CFArray.StringArrayFromHandle. Each call fetches and converts the array
					// again.
					return CFArray.StringArrayFromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("arguments")));
				} else {
					return CFArray.StringArrayFromHandle (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("arguments")));
				}
			}
		}

		[Export ("name")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string Name {
			get {
				if (IsDirectBinding) {
					// Read fresh from the native object on every access, converted with
					// CFString.FromHandle. A zero handle yields null.
					return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("name")));
				} else {
					return CFString.FromHandle (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("name")));
				}
			}
		}

		[Export ("options", ArgumentSemantic.Retain)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSDictionary Options {
			get {
				NSDictionary ret;
				if (IsDirectBinding) {
					// Returns the managed wrapper for the native dictionary. The getter never
					// caches it.
					ret = Runtime.GetNSObject<NSDictionary> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("options")));
				} else {
					ret = Runtime.GetNSObject<NSDictionary> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("options")));
				}
				return ret;
			}
		}

		[Export ("URL", ArgumentSemantic.Copy)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSUrl URL {
			get {
				NSUrl ret;
				if (IsDirectBinding) {
					// The export declares copy semantics for this property. The managed side just
					// wraps whatever handle the getter returns.
					ret = Runtime.GetNSObject<NSUrl> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("URL")));
				} else {
					ret = Runtime.GetNSObject<NSUrl> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("URL")));
				}
				return ret;
			}
		}
	}

	// @protocol UAJavaScriptCommandDelegate
	[Protocol]
	[Register ("ApiDefinitions__ElnoNix_UAJavaScriptCommandDelegate", false)]
	[Model]
	public abstract unsafe class UAJavaScriptCommandDelegate : NSObject, IUAJavaScriptCommandDelegate {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected UAJavaScriptCommandDelegate () : base (NSObjectFlag.Empty)
		{
			// As with the log handler, a model instance is always a managed subclass, so init is
			// sent through the super path.
			IsDirectBinding = false;
			InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected UAJavaScriptCommandDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal UAJavaScriptCommandDelegate (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("performCommand:webView:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSObject performCommand (UAJavaScriptCommand command, global::WebKit.WKWebView webView)
		{
			// Throws so that an override calling base fails loudly. The subclass's override
			// supplies the returned object for the given command and web view.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
	}

	// @interface UAJavaScriptEnvironment : NSObject
	[Register ("UAJavaScriptEnvironment", true)]
	public unsafe class UAJavaScriptEnvironment : NSObject, INSObjectFactory {
		/// <summary>
		/// Handle of the native environment class. Unlike the version and error classes, its
		/// members are instance messages.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("UAJavaScriptEnvironment");

		public override NativeHandle ClassHandle {
			get {
				return class_ptr;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public UAJavaScriptEnvironment () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected UAJavaScriptEnvironment (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal UAJavaScriptEnvironment (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[Export ("addDictionaryGetter:value:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void AddDictionaryGetter (string getter, NSDictionary dictionary)
		{
			// Only getter is null-checked. The value argument is passed on as the handle that
			// GetHandle returns for it.
			if (getter is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (getter));
			var dictionary__handle = dictionary.GetHandle ();
			// The getter name is converted after the value handle is taken. It is released only
			// after the send returns, so the native side has finished with it.
			var nsgetter = CFString.CreateNative (getter);
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("addDictionaryGetter:value:"), nsgetter, dictionary__handle);
			} else {
				Messaging.void_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, Selector.GetHandle ("addDictionaryGetter:value:"), nsgetter, dictionary__handle);
			}
			// Releasing here balances the CreateNative call above. If the release were skipped,
			// every call would leave a native string behind.
			CFString.ReleaseNative (nsgetter);
		}

		[Export ("addNumberGetter:value:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void AddNumberGetter (string getter, NSNumber number)
		{
			// Same pattern as AddDictionaryGetter: a null getter throws before any native string
			// is created.
			if (getter is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (getter));
			// The number's handle is taken without a null check and sent as the second argument,
			// after the getter string.
			var number__handle = number.GetHandle ();
			var nsgetter = CFString.CreateNative (getter);
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("addNumberGetter:value:"), nsgetter, number__handle);
			} else {
				Messaging.void_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, Selector.GetHandle ("addNumberGetter:value:"), nsgetter, number__handle);
			}
			CFString.ReleaseNative (nsgetter);
		}

		[Export ("addStringGetter:value:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void AddStringGetter (string getter, string @string)
		{
			if (getter is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (getter));
			// Both names go through CFString.CreateNative. Only getter is checked for null before
			// that.
			var nsgetter = CFString.CreateNative (getter);
			var nsstring = CFString.CreateNative (@string);
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("addStringGetter:value:"), nsgetter, nsstring);
			} else {
				Messaging.void_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, Selector.GetHandle ("addStringGetter:value:"), nsgetter, nsstring);
			}
			// Both native strings are released after the send, in the order they were created.
			CFString.ReleaseNative (nsgetter);
			CFString.ReleaseNative (nsstring);
		}

		[Export ("build")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string Build ()
		{
			// Returns the native result of build as a managed string. The send is direct or
			// through SuperHandle, following the same rule as the other instance members.
			if (IsDirectBinding) {
				return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("build")));
			} else {
				return CFString.FromHandle (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("build")));
			}
		}
	}
}
