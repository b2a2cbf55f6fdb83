/*
 * Wraps a native matcher that tests a value against one rule, and lets managed code build such
 * matchers and run them. Each static factory sends one message to the class object in class_ptr
 * with the rule's operands: a version constraint, a predicate with an optional index, a JSON
 * description, a boolean, numeric bounds, a string or a presence flag. The returned handle is
 * wrapped as a UAJSONValueMatcher. The instance methods then evaluate values or compare two
 * values, and Payload reads the matcher's data back as a dictionary. Every instance call picks a
 * direct send or a send to the superclass, based on IsDirectBinding.
 */
using System;
using System.ComponentModel;
using ObjCRuntime;
using Foundation;
using CoreFoundation;

namespace ElnoNix {
	[Register ("UAJSONValueMatcher", true)]
	public unsafe partial class UAJSONValueMatcher : NSObject {
		/// <summary>
		/// Native class object, looked up by name once; every factory method is a class method sent
		/// to it.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("UAJSONValueMatcher");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export ("init")]
		public UAJSONValueMatcher () : base (NSObjectFlag.Empty)
		{
			// Set once per instance; true only when the object's type comes from this binding's
			// assembly, and each instance member below branches on it.
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				// A subclass from another assembly sends init to the native superclass through
				// SuperHandle instead.
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected UAJSONValueMatcher (NSObjectFlag t) : base (t)
		{
			// Used by subclasses that set up the native object themselves, so no init message is
			// sent here.
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal UAJSONValueMatcher (NativeHandle handle) : base (handle)
		{
			// Wraps a native object that already exists, such as one returned by the factory
			// methods.
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		[Export ("evaluateObject:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool EvaluateObject (NSObject value)
		{
			// Unlike most factory arguments, value has no null check on the managed side:
			// GetHandle is used here, not GetNonNullHandle.
			var value__handle__ = value.GetHandle ();
			byte ret;
			if (IsDirectBinding) {
				ret = ApiDefinitions.Messaging.bool_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("evaluateObject:"), value__handle__);
			} else {
				// For subclasses from other assemblies, the message goes to the superclass
				// implementation through SuperHandle.
				ret = ApiDefinitions.Messaging.bool_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("evaluateObject:"), value__handle__);
			}
			// The native result arrives as a byte; any non-zero value counts as true.
			return ret != 0;
		}

		[Export ("evaluateObject:ignoreCase:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool EvaluateObject (NSObject value, bool ignoreCase)
		{
			var value__handle__ = value.GetHandle ();
			byte ret;
			if (IsDirectBinding) {
				// The managed bool travels as a byte: 1 for true, 0 for false.
				ret = ApiDefinitions.Messaging.bool_objc_msgSend_NativeHandle_bool (this.Handle, Selector.GetHandle ("evaluateObject:ignoreCase:"), value__handle__, ignoreCase ? (byte) 1 : (byte) 0);
			} else {
				ret = ApiDefinitions.Messaging.bool_objc_msgSendSuper_NativeHandle_bool (this.SuperHandle, Selector.GetHandle ("evaluateObject:ignoreCase:"), value__handle__, ignoreCase ? (byte) 1 : (byte) 0);
			}
			return ret != 0;
		}

		[Export ("matcherWithVersionConstraint:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static UAJSONValueMatcher Matcher (string versionConstraint)
		{
			if (versionConstraint == null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (versionConstraint));
			// The constraint exists as a native string only for this call and is released once the
			// returned matcher has been wrapped.
			var nsversionConstraint = CFString.CreateNative (versionConstraint);
			UAJSONValueMatcher ret;
			// Comes back null if the native side returns no matcher.
			ret = Runtime.GetNSObject<UAJSONValueMatcher> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (class_ptr, Selector.GetHandle ("matcherWithVersionConstraint:"), nsversionConstraint));
			CFString.ReleaseNative (nsversionConstraint);
			return ret;
		}

		[Export ("matcherWithArrayContainsPredicate:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static UAJSONValueMatcher Matcher (UAJSONPredicate predicate)
		{
			var predicate__handle__ = predicate.GetNonNullHandle (nameof (predicate));
			return Runtime.GetNSObject<UAJSONValueMatcher> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (class_ptr, Selector.GetHandle ("matcherWithArrayContainsPredicate:"), predicate__handle__));
		}

		[Export ("matcherWithArrayContainsPredicate:atIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static UAJSONValueMatcher Matcher (UAJSONPredicate predicate, nint index)
		{
			var predicate__handle__ = predicate.GetNonNullHandle (nameof (predicate));
			// index is passed on as a native integer, with no range check on the managed side.
			return Runtime.GetNSObject<UAJSONValueMatcher> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle_IntPtr (class_ptr, Selector.GetHandle ("matcherWithArrayContainsPredicate:atIndex:"), predicate__handle__, index));
		}

		[Export ("matcherWithJSON:error:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static UAJSONValueMatcher Matcher (NSObject json, out NSError error)
		{
			// json gets no null check here, unlike the arguments of the other handle-taking
			// factories.
			var json__handle__ = json.GetHandle ();
			// Starts at zero, so if the native method stores no error, error comes out null.
			NativeHandle errorValue = NativeHandle.Zero;
			UAJSONValueMatcher ret;
			// The address of errorValue is passed so the native method can store an NSError handle
			// into it; taking that address is why the class is declared unsafe.
			ret = Runtime.GetNSObject<UAJSONValueMatcher> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle_ref_NativeHandle (class_ptr, Selector.GetHandle ("matcherWithJSON:error:"), json__handle__, &errorValue));
			// error is assigned on every call, whatever ret is; the method checks neither, so both
			// must be inspected by the caller.
			error = Runtime.GetNSObject<NSError> (errorValue);
			return ret;
		}

		[Export ("matcherWhereBooleanEquals:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static UAJSONValueMatcher MatcherWhereBooleanEquals (bool boolean)
		{
			// Encoded as a byte, the same way as ignoreCase in EvaluateObject.
			return Runtime.GetNSObject<UAJSONValueMatcher> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_bool (class_ptr, Selector.GetHandle ("matcherWhereBooleanEquals:"), boolean ? (byte) 1 : (byte) 0));
		}

		[Export ("matcherWhereNumberAtLeast:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static UAJSONValueMatcher MatcherWhereNumberAtLeast (NSNumber number)
		{
			// The bound is required; GetNonNullHandle throws ArgumentNullException naming number
			// before the message is sent.
			var number__handle__ = number.GetNonNullHandle (nameof (number));
			return Runtime.GetNSObject<UAJSONValueMatcher> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (class_ptr, Selector.GetHandle ("matcherWhereNumberAtLeast:"), number__handle__));
		}

		[Export ("matcherWhereNumberAtLeast:atMost:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static UAJSONValueMatcher MatcherWhereNumberAtLeast (NSNumber lowerNumber, NSNumber higherNumber)
		{
			// Both bounds are null-checked before the message is sent; their order is not compared
			// on the managed side.
			var lowerNumber__handle__ = lowerNumber.GetNonNullHandle (nameof (lowerNumber));
			var higherNumber__handle__ = higherNumber.GetNonNullHandle (nameof (higherNumber));
			return Runtime.GetNSObject<UAJSONValueMatcher> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle (class_ptr, Selector.GetHandle ("matcherWhereNumberAtLeast:atMost:"), lowerNumber__handle__, higherNumber__handle__));
		}

		[Export ("matcherWhereNumberAtMost:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static UAJSONValueMatcher MatcherWhereNumberAtMost (NSNumber number)
		{
			var number__handle__ = number.GetNonNullHandle (nameof (number));
			return Runtime.GetNSObject<UAJSONValueMatcher> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (class_ptr, Selector.GetHandle ("matcherWhereNumberAtMost:"), number__handle__));
		}

		[Export ("matcherWhereNumberEquals:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static UAJSONValueMatcher MatcherWhereNumberEquals (NSNumber number)
		{
			var number__handle__ = number.GetNonNullHandle (nameof (number));
			return Runtime.GetNSObject<UAJSONValueMatcher> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (class_ptr, Selector.GetHandle ("matcherWhereNumberEquals:"), number__handle__));
		}

		[Export ("matcherWhereStringEquals:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static UAJSONValueMatcher MatcherWhereStringEquals (string @string)
		{
			if (@string == null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (@string));
			// Same lifetime as in Matcher(string): the native copy is created and released around
			// this single call.
			var nsstring = CFString.CreateNative (@string);
			UAJSONValueMatcher ret;
			ret = Runtime.GetNSObject<UAJSONValueMatcher> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (class_ptr, Selector.GetHandle ("matcherWhereStringEquals:"), nsstring));
			CFString.ReleaseNative (nsstring);
			return ret;
		}

		[Export ("matcherWhereValueIsPresent:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static UAJSONValueMatcher MatcherWhereValueIsPresent (bool present)
		{
			return Runtime.GetNSObject<UAJSONValueMatcher> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_bool (class_ptr, Selector.GetHandle ("matcherWhereValueIsPresent:"), present ? (byte) 1 : (byte) 0));
		}

		[Export ("value:isEqualToValue:ignoreCase:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool Value (NSObject valueOne, NSObject valueTwo, bool ignoreCase)
		{
			// Neither value is null-checked on the managed side, since both go through GetHandle.
			var valueOne__handle__ = valueOne.GetHandle ();
			var valueTwo__handle__ = valueTwo.GetHandle ();
			byte ret;
			if (IsDirectBinding) {
				// ignoreCase is sent as 1 or 0, and the native BOOL comes back as a byte that
				// counts as true when non-zero.
				ret = ApiDefinitions.Messaging.bool_objc_msgSend_NativeHandle_NativeHandle_bool (this.Handle, Selector.GetHandle ("value:isEqualToValue:ignoreCase:"), valueOne__handle__, valueTwo__handle__, ignoreCase ? (byte) 1 : (byte) 0);
			} else {
				ret = ApiDefinitions.Messaging.bool_objc_msgSendSuper_NativeHandle_NativeHandle_bool (this.SuperHandle, Selector.GetHandle ("value:isEqualToValue:ignoreCase:"), valueOne__handle__, valueTwo__handle__, ignoreCase ? (byte) 1 : (byte) 0);
			}
			return ret != 0;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSDictionary<NSString, NSObject> Payload {
			[Export ("payload")]
			get {
				NSDictionary<NSString, NSObject> ret;
				if (IsDirectBinding) {
					// Read from the native object on each access; no managed field caches the
					// dictionary.
					ret = Runtime.GetNSObject<NSDictionary<NSString, NSObject>> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("payload")));
				} else {
					ret = Runtime.GetNSObject<NSDictionary<NSString, NSObject>> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("payload")));
				}
				return ret;
			}
		}
	}
}
