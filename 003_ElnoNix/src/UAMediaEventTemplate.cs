/*
 * Wraps the native UAMediaEventTemplate class so C# code can get template instances from
 * class-level factory selectors, read and write the template's string and boolean properties, and
 * ask it to build a UACustomEvent. Each static factory sends its selector to the class handle and
 * wraps the returned pointer with Runtime.GetNSObject. Instance members pick objc_msgSend on
 * Handle or objc_msgSendSuper on SuperHandle, based on the IsDirectBinding flag that the
 * constructors set. String arguments become native CFStrings just for the duration of one send and
 * are released right after it. The two _Xamarin_Construct methods let the runtime wrap handles
 * that already exist.
 */
#nullable enable
using System;
using Foundation;
using ObjCRuntime;
using CoreFoundation;
using UIKit;
using CoreGraphics;
using CoreText;
using CoreAnimation;
using SceneKit;
using AudioToolbox;
using AVFoundation;
using CoreMedia;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
namespace ElnoNix {
	/// <summary>
	/// The second argument marks this type as a wrapper for an existing native class of that name,
	/// not a new class to register.
	/// </summary>
	[Register ("UAMediaEventTemplate", true)]
	public unsafe class UAMediaEventTemplate : NSObject, INSObjectFactory {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("UAMediaEventTemplate");
		public override NativeHandle ClassHandle { get { return class_ptr; } }
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected UAMediaEventTemplate (NSObjectFlag t) : base (t) {
			// True only when the object's runtime type is in the same assembly as the messaging
			// helpers. A subclass from another assembly gets false, so the instance members below
			// route through objc_msgSendSuper to reach the native implementation.
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal UAMediaEventTemplate (NativeHandle handle) : base (handle) {
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}
		[Export ("browsedTemplate")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static UAMediaEventTemplate BrowsedTemplate ()
		{
			// GetNSObject turns the returned native pointer into a managed UAMediaEventTemplate,
			// reusing a wrapper already tied to that handle or creating one.
			return Runtime.GetNSObject<UAMediaEventTemplate> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("browsedTemplate")));
		}
		[Export ("consumedTemplate")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static UAMediaEventTemplate ConsumedTemplate ()
		{
			return Runtime.GetNSObject<UAMediaEventTemplate> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("consumedTemplate")));
		}
		[Export ("consumedTemplateWithValueFromString:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static UAMediaEventTemplate? ConsumedTemplate (string valueString)
		{
			// The managed string is copied into a native CFString that lives only for this call.
			// The native method must copy or retain it if it keeps the value, because the string
			// is released on the next line after the send.
			var nsvalueString = CFString.CreateNative (valueString);
			var __ret = Runtime.GetNSObject<UAMediaEventTemplate> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (class_ptr, Selector.GetHandle ("consumedTemplateWithValueFromString:"), nsvalueString));
			CFString.ReleaseNative (nsvalueString);
			return __ret;
		}
		[Export ("consumedTemplateWithValue:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static UAMediaEventTemplate? ConsumedTemplate (NSNumber? value)
		{
			// GetHandle on a null NSNumber yields a zero handle, so a null value reaches the
			// native method as nil.
			var nativevalue = value.GetHandle ();
			return Runtime.GetNSObject<UAMediaEventTemplate> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (class_ptr, Selector.GetHandle ("consumedTemplateWithValue:"), nativevalue));
		}
		[Export ("createEvent")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UACustomEvent? CreateEvent ()
		{
			// A direct binding sends createEvent to this object. A subclass defined elsewhere
			// sends it to the superclass, so the native implementation runs instead of a managed
			// override.
			if (this.IsDirectBinding) {
				return Runtime.GetNSObject<UACustomEvent> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("createEvent")));
			} else {
				return Runtime.GetNSObject<UACustomEvent> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("createEvent")));
			}
		}
		[Export ("sharedTemplate")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static UAMediaEventTemplate SharedTemplate ()
		{
			return Runtime.GetNSObject<UAMediaEventTemplate> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("sharedTemplate")));
		}
		[Export ("sharedTemplateWithSource:withMedium:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static UAMediaEventTemplate? SharedTemplate (string? source, string? medium)
		{
			// Either argument may be null; a null string becomes a zero handle, so the native
			// method receives nil for it.
			var nssource = CFString.CreateNative (source);
			var nsmedium = CFString.CreateNative (medium);
			var __ret = Runtime.GetNSObject<UAMediaEventTemplate> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle (class_ptr, Selector.GetHandle ("sharedTemplateWithSource:withMedium:"), nssource, nsmedium));
			CFString.ReleaseNative (nssource);
			// Both temporary native strings are released only after the send, since both had to
			// stay valid for its whole duration.
			CFString.ReleaseNative (nsmedium);
			return __ret;
		}
		[Export ("starredTemplate")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static UAMediaEventTemplate StarredTemplate ()
		{
			return Runtime.GetNSObject<UAMediaEventTemplate> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("starredTemplate")));
		}
		[Export ("author")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string? Author {
			get {
				if (this.IsDirectBinding) {
					// CFString.FromHandle copies the returned native string into a managed string,
					// and a nil result comes back as null.
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("author")));
				} else {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("author")));
				}
			}
			set {
				// Setting null sends nil. The temporary CFString is released after the setter
				// message returns, on either dispatch path.
				var nsvalue = CFString.CreateNative (value);
				if (this.IsDirectBinding) {
					ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setAuthor:"), nsvalue);
				} else {
					ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setAuthor:"), nsvalue);
				}
				CFString.ReleaseNative (nsvalue);
			}
		}
		[Export ("category")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string? Category {
			get {
				if (this.IsDirectBinding) {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("category")));
				} else {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("category")));
				}
			}
			set {
				var nsvalue = CFString.CreateNative (value);
				if (this.IsDirectBinding) {
					ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setCategory:"), nsvalue);
				} else {
					ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setCategory:"), nsvalue);
				}
				CFString.ReleaseNative (nsvalue);
			}
		}
		[Export ("eventDescription")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string? EventDescription {
			get {
				if (this.IsDirectBinding) {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("eventDescription")));
				} else {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("eventDescription")));
				}
			}
			set {
				var nsvalue = CFString.CreateNative (value);
				if (this.IsDirectBinding) {
					ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setEventDescription:"), nsvalue);
				} else {
					ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setEventDescription:"), nsvalue);
				}
				CFString.ReleaseNative (nsvalue);
			}
		}
		[Export ("identifier")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string? Identifier {
			get {
				if (this.IsDirectBinding) {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("identifier")));
				} else {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("identifier")));
				}
			}
			set {
				var nsvalue = CFString.CreateNative (value);
				if (this.IsDirectBinding) {
					ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setIdentifier:"), nsvalue);
				} else {
					ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setIdentifier:"), nsvalue);
				}
				CFString.ReleaseNative (nsvalue);
			}
		}
		[Export ("isFeature")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsFeature {
			get {
				if (this.IsDirectBinding) {
					// The native BOOL arrives as a byte, and any nonzero value counts as true, so
					// 1 or 255 both give true.
					return ApiDefinitions.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("isFeature")) != 0;
				} else {
					return ApiDefinitions.Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("isFeature")) != 0;
				}
			}
			set {
				if (this.IsDirectBinding) {
					// The managed bool is narrowed to a byte, true to 1 and false to 0, to match
					// the native BOOL argument.
					ApiDefinitions.Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setIsFeature:"), value ? (byte) 1 : (byte) 0);
				} else {
					ApiDefinitions.Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setIsFeature:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}
		[Export ("publishedDate")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string? PublishedDate {
			get {
				if (this.IsDirectBinding) {
					// The date comes back as a plain string and is not parsed here; whatever text
					// the native side holds is returned unchanged.
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("publishedDate")));
				} else {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("publishedDate")));
				}
			}
			set {
				var nsvalue = CFString.CreateNative (value);
				if (this.IsDirectBinding) {
					ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setPublishedDate:"), nsvalue);
				} else {
					ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setPublishedDate:"), nsvalue);
				}
				CFString.ReleaseNative (nsvalue);
			}
		}
		[Export ("type")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string? Type {
			get {
				if (this.IsDirectBinding) {
					// Type here is the bound string property and hides the inherited GetType only
					// by name, not by meaning.
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("type")));
				} else {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("type")));
				}
			}
			set {
				var nsvalue = CFString.CreateNative (value);
				if (this.IsDirectBinding) {
					ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setType:"), nsvalue);
				} else {
					ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setType:"), nsvalue);
				}
				CFString.ReleaseNative (nsvalue);
			}
		}
		public static NSObject _Xamarin_ConstructNSObject (NativeHandle nativeHandle)
		{
			// Lets the runtime create a wrapper for a native pointer it already has, without a
			// native init call.
			return new UAMediaEventTemplate (nativeHandle);
		}
		public static INativeObject _Xamarin_ConstructINativeObject (NativeHandle nativeHandle, bool owns)
		{
			// When owns is true, Runtime.TryReleaseINativeObject is called on the new wrapper
			// right away. With owns false, the handle's reference count is left as it was.
			var ret = new UAMediaEventTemplate (nativeHandle);
			if (ret is not null && owns)
				Runtime.TryReleaseINativeObject (ret);
			return ret;
		}
	}
}
