/*
 * Declares typed entry points into the Objective-C runtime's message-send functions so managed
 * code can call Objective-C methods directly. Every method binds `objc_msgSend` or
 * `objc_msgSendSuper` (or one of their `_stret` forms, for a rectangle returned through memory)
 * under a distinct managed signature. Those native symbols have no fixed prototype, so the types
 * declared here decide which registers and stack slots carry each value. A caller passes a
 * receiver handle and a selector handle, then the arguments in the exact order and types the
 * target Objective-C method expects. Names read as return type, entry point, then argument types,
 * and that name is the only guide to picking the matching binding.
 */
namespace ApiDefinitions {
	/// <summary>
	/// Holds only extern bindings and two static fields, with no instance state. Any number of
	/// threads may call these bindings at once, because each call passes everything it needs as
	/// arguments. The runtime functions are variadic trampolines, so one overload must exist per
	/// distinct combination of return and argument types.
	/// </summary>
	internal static class Messaging {
		/// <summary>
		/// Path of the Objective-C runtime library on Apple platforms, the same literal that every
		/// DllImport attribute below repeats.
		/// </summary>
		internal const string LIBOBJC_DYLIB = "/usr/lib/libobjc.dylib";

		/// <summary>
		/// Resolved once, when the class is first initialized, to the assembly that declares
		/// Messaging; it never changes afterwards.
		/// </summary>
		internal static System.Reflection.Assembly this_assembly = typeof (Messaging).Assembly;

		/// <summary>
		/// DllImport binds the native symbol on first use. A wrong path or entry point therefore
		/// surfaces only at the first call, as a DllNotFoundException or
		/// EntryPointNotFoundException. This overload takes and returns raw nint, which suits a
		/// result the caller keeps as a bare pointer rather than a NativeHandle.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static 
		nint IntPtr_objc_msgSend (nint receiever, nint selector);

		/// <summary>
		/// `objc_msgSendSuper` reads its first argument as the address of an `objc_super`
		/// structure. That structure holds the receiving object and the class whose superclass
		/// starts the method lookup. Passing a plain object handle here makes the runtime read that
		/// object's memory as the structure.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static 
		nint IntPtr_objc_msgSendSuper (nint receiever, nint selector);

		/// <summary>
		/// The single extra argument travels in the next integer register after receiver and
		/// selector. It must therefore be pointer-sized, and a 32-bit value must be widened to nint
		/// before the call.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static 
		nint IntPtr_objc_msgSend_IntPtr (nint receiever, nint selector, nint arg1);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static 
		nint IntPtr_objc_msgSendSuper_IntPtr (nint receiever, nint selector, nint arg1);


		/// <summary>
		/// Returned in the same register as an nint result. This works only because NativeHandle is
		/// pointer-sized, and it lets the caller keep a typed handle without converting.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSend (nint receiver, nint selector);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// For a method with no result. The one object argument follows receiver and selector in
		/// the third integer slot.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		void void_objc_msgSend_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		void void_objc_msgSendSuper_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		/// <summary>
		/// Same shape as the previous void binding, but the argument is a raw pointer-sized integer
		/// rather than a handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		void void_objc_msgSend_IntPtr (nint receiver, nint selector, nint arg1);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		void void_objc_msgSendSuper_IntPtr (nint receiver, nint selector, nint arg1);

		/// <summary>
		/// Object in, object out. A zero handle passed as arg1 reaches the Objective-C method as
		/// nil, and a nil receiver makes the runtime return zero without running any method.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		/// <summary>
		/// Arguments are placed strictly by position. arg2 being nint between two handles must
		/// therefore match a pointer-sized second parameter in the target method, or every later
		/// argument lands in the wrong slot.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		void void_objc_msgSend_NativeHandle_IntPtr_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, nint arg2, ObjCRuntime.NativeHandle arg3);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		void void_objc_msgSendSuper_NativeHandle_IntPtr_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, nint arg2, ObjCRuntime.NativeHandle arg3);

		/// <summary>
		/// On arm64 a CGRect of four doubles comes back in four floating-point registers, so the
		/// plain entry point returns it. On x86_64 the same 32-byte struct exceeds the register
		/// limit, and this binding cannot be used there.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		CoreGraphics.CGRect CGRect_objc_msgSend (nint receiver, nint selector);

		/// <summary>
		/// Register-returned rectangle for a superclass call. The first argument is still the
		/// `objc_super` address.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		CoreGraphics.CGRect CGRect_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// For ABIs that return a large struct through memory. The caller supplies the destination,
		/// for example `CGRect r; CGRect_objc_msgSend_stret(&amp;r, h, sel);`, and the runtime
		/// fills `r`. arm64 has no `_stret` symbols, so calling this there fails at first use.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend_stret")]
		public unsafe extern static
		void CGRect_objc_msgSend_stret (CoreGraphics.CGRect* retval, nint receiver, nint selector);

		/// <summary>
		/// The hidden result pointer comes first, then the `objc_super` address, then the selector.
		/// This differs from the non-stret super call, where the `objc_super` address leads.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper_stret")]
		public unsafe extern static
		void CGRect_objc_msgSendSuper_stret (CoreGraphics.CGRect* retval, nint receiver, nint selector);

		/// <summary>
		/// Two object arguments occupy the third and fourth integer slots; the result is kept as a
		/// raw pointer.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		nint IntPtr_objc_msgSend_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		nint IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2);

		/// <summary>
		/// Objective-C BOOL is one byte, but .NET marshals System.Boolean as a four-byte value by
		/// default. Declaring byte avoids reading three bytes of garbage. The caller converts the
		/// result with `!= 0`, so 1 yields true and 0 yields false.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		byte bool_objc_msgSend (nint receiver, nint selector);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		byte bool_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// The flag must arrive as exactly 0 or 1, for example `(byte)(flag ? 1 : 0)`. Other
		/// nonzero bytes reach the Objective-C method unchanged.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		void void_objc_msgSend_bool (nint receiver, nint selector, byte arg1);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		void void_objc_msgSendSuper_bool (nint receiver, nint selector, byte arg1);

		/// <summary>
		/// Only receiver and selector are passed; any value the method returns is ignored.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		void void_objc_msgSend (nint receiver, nint selector);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		void void_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// nuint matches an unsigned, pointer-sized Objective-C integer. On 64-bit it carries
		/// values up to 2^64−1 without the sign issues a cast to nint would bring.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		void void_objc_msgSend_UIntPtr_NativeHandle (nint receiver, nint selector, nuint arg1, ObjCRuntime.NativeHandle arg2);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		void void_objc_msgSendSuper_UIntPtr_NativeHandle (nint receiver, nint selector, nuint arg1, ObjCRuntime.NativeHandle arg2);

		/// <summary>
		/// Two handles, no result. Swapping arg1 and arg2 still compiles but sends the objects to
		/// the wrong parameters.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		void void_objc_msgSend_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		void void_objc_msgSendSuper_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2);

		/// <summary>
		/// Three handles fill integer argument slots three through five.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		void void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		void void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3);

		/// <summary>
		/// Unsigned pointer-sized result. Casting it to int truncates anything above int.MaxValue,
		/// so counts should stay as nuint or be range-checked.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		nuint UIntPtr_objc_msgSend (nint receiver, nint selector);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		nuint UIntPtr_objc_msgSendSuper (nint receiver, nint selector);

		/// <summary>
		/// Mixed unsigned and handle arguments both use integer registers, in declared order.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		nint IntPtr_objc_msgSend_UIntPtr_NativeHandle (nint receiver, nint selector, nuint arg1, ObjCRuntime.NativeHandle arg2);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		nint IntPtr_objc_msgSendSuper_UIntPtr_NativeHandle (nint receiver, nint selector, nuint arg1, ObjCRuntime.NativeHandle arg2);

		/// <summary>
		/// One object argument with a raw pointer result, the nint-returning counterpart of the
		/// NativeHandle-returning binding above.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		nint IntPtr_objc_msgSend_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		nint IntPtr_objc_msgSendSuper_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		/// <summary>
		/// Receiver, selector and four handles use six integer argument registers. That is all of
		/// them on x86_64 and six of the eight on arm64.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		void void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3, ObjCRuntime.NativeHandle arg4);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		void void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3, ObjCRuntime.NativeHandle arg4);

		/// <summary>
		/// Doubles go in floating-point registers, counted separately from integer ones. On arm64
		/// receiver and selector use x0 and x1 while the three doubles use d0 to d2. Declaring them
		/// as nint would put raw bits in the wrong registers.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		nint IntPtr_objc_msgSend_Double_Double_Double (nint receiver, nint selector, double arg1, double arg2, double arg3);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		nint IntPtr_objc_msgSendSuper_Double_Double_Double (nint receiver, nint selector, double arg1, double arg2, double arg3);

		/// <summary>
		/// Same double arguments as above, but the result is kept as a typed handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_Double_Double_Double (nint receiver, nint selector, double arg1, double arg2, double arg3);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_Double_Double_Double (nint receiver, nint selector, double arg1, double arg2, double arg3);

		/// <summary>
		/// A single unsigned argument with no result, passed in the third integer slot.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		void void_objc_msgSend_UIntPtr (nint receiver, nint selector, nuint arg1);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		void void_objc_msgSendSuper_UIntPtr (nint receiver, nint selector, nuint arg1);

		/// <summary>
		/// Takes one object and returns a one-byte BOOL. Test the result with `!= 0` rather than
		/// comparing to 1.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		byte bool_objc_msgSend_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		byte bool_objc_msgSendSuper_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		/// <summary>
		/// Handle first, then an unsigned integer, both in integer slots in that order.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		void void_objc_msgSend_NativeHandle_UIntPtr (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, nuint arg2);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		void void_objc_msgSendSuper_NativeHandle_UIntPtr (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, nuint arg2);

		/// <summary>
		/// Two objects in, one object out. A zero result means the method returned nil, or the
		/// receiver was nil.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2);

		/// <summary>
		/// Three objects in, one object out, using five integer slots in total.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3);

		/// <summary>
		/// The trailing byte is a BOOL, passed as 0 or 1 after two handles. The return is a typed
		/// handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_bool (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, byte arg3);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_bool (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, byte arg3);

		/// <summary>
		/// One handle plus a BOOL byte, returning a handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle_bool (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, byte arg2);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_bool (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, byte arg2);

		/// <summary>
		/// The same arguments as the previous binding, but the result is kept as a raw pointer.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		nint IntPtr_objc_msgSend_NativeHandle_bool (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, byte arg2);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		nint IntPtr_objc_msgSendSuper_NativeHandle_bool (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, byte arg2);

		/// <summary>
		/// Three handles in, raw pointer out.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		nint IntPtr_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		nint IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3);

		/// <summary>
		/// Two handles and a BOOL byte, raw pointer out.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		nint IntPtr_objc_msgSend_NativeHandle_NativeHandle_bool (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, byte arg3);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		nint IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle_bool (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, byte arg3);

		/// <summary>
		/// arg2 is the address of a handle-sized slot the Objective-C method may write into. The
		/// slot must stay at a fixed address for the whole call, such as a stack local. Setting it
		/// to zero first shows afterwards whether anything was stored.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public unsafe extern static
		nint IntPtr_objc_msgSend_NativeHandle_ref_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle* arg2);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public unsafe extern static
		nint IntPtr_objc_msgSendSuper_NativeHandle_ref_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle* arg2);

		/// <summary>
		/// Object and flag in, BOOL out; both bytes follow the 0-or-1 rule.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		byte bool_objc_msgSend_NativeHandle_bool (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, byte arg2);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		byte bool_objc_msgSendSuper_NativeHandle_bool (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, byte arg2);

		/// <summary>
		/// Two objects and a flag in, BOOL out.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		byte bool_objc_msgSend_NativeHandle_NativeHandle_bool (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, byte arg3);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		byte bool_objc_msgSendSuper_NativeHandle_NativeHandle_bool (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, byte arg3);

		/// <summary>
		/// A single BOOL argument producing an object handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_bool (nint receiver, nint selector, byte arg1);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_bool (nint receiver, nint selector, byte arg1);

		/// <summary>
		/// Handle then raw pointer-sized integer, returning a handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle_IntPtr (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, nint arg2);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_IntPtr (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, nint arg2);

		/// <summary>
		/// Same out-slot rule as the raw-pointer version above, with the result kept as a typed
		/// handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public unsafe extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle_ref_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle* arg2);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public unsafe extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_ref_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle* arg2);

		/// <summary>
		/// Unsigned value, BOOL byte and handle occupy integer slots three, four and five in that
		/// order.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		void void_objc_msgSend_UIntPtr_bool_NativeHandle (nint receiver, nint selector, nuint arg1, byte arg2, ObjCRuntime.NativeHandle arg3);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		void void_objc_msgSendSuper_UIntPtr_bool_NativeHandle (nint receiver, nint selector, nuint arg1, byte arg2, ObjCRuntime.NativeHandle arg3);

		/// <summary>
		/// Unsigned argument in, BOOL byte out.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		byte bool_objc_msgSend_UIntPtr (nint receiver, nint selector, nuint arg1);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		byte bool_objc_msgSendSuper_UIntPtr (nint receiver, nint selector, nuint arg1);

		/// <summary>
		/// The handle goes in an integer register and the two doubles in floating-point registers.
		/// Their relative order only matters within each register class.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle_Double_Double (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, double arg2, double arg3);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_Double_Double (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, double arg2, double arg3);

		/// <summary>
		/// Three doubles after one handle; on arm64 they use d0 to d2 while the handle uses x2.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle_Double_Double_Double (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, double arg2, double arg3, double arg4);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_Double_Double_Double (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, double arg2, double arg3, double arg4);

		/// <summary>
		/// Four doubles after one handle, still within the eight floating-point argument registers
		/// of arm64.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle_Double_Double_Double_Double (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, double arg2, double arg3, double arg4, double arg5);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_Double_Double_Double_Double (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, double arg2, double arg3, double arg4, double arg5);

		/// <summary>
		/// Five doubles after a handle. On x86_64 they use xmm0 to xmm4, and arm64 uses d0 to d4.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle_Double_Double_Double_Double_Double (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, double arg2, double arg3, double arg4, double arg5, double arg6);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_Double_Double_Double_Double_Double (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, double arg2, double arg3, double arg4, double arg5, double arg6);

		/// <summary>
		/// Four raw pointer-sized integers. Together with receiver and selector that is six integer
		/// arguments.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		void void_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr (nint receiver, nint selector, nint arg1, nint arg2, nint arg3, nint arg4);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		void void_objc_msgSendSuper_IntPtr_IntPtr_IntPtr_IntPtr (nint receiver, nint selector, nint arg1, nint arg2, nint arg3, nint arg4);

		/// <summary>
		/// Unsigned and handle in, unsigned out. The result has the same width as the argument on
		/// each platform.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		nuint UIntPtr_objc_msgSend_UIntPtr_NativeHandle (nint receiver, nint selector, nuint arg1, ObjCRuntime.NativeHandle arg2);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		nuint UIntPtr_objc_msgSendSuper_UIntPtr_NativeHandle (nint receiver, nint selector, nuint arg1, ObjCRuntime.NativeHandle arg2);

		/// <summary>
		/// An unsigned value and two handles, returning an unsigned integer.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		nuint UIntPtr_objc_msgSend_UIntPtr_NativeHandle_NativeHandle (nint receiver, nint selector, nuint arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		nuint UIntPtr_objc_msgSendSuper_UIntPtr_NativeHandle_NativeHandle (nint receiver, nint selector, nuint arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3);

		/// <summary>
		/// Handle then unsigned in, unsigned out. This is the reverse argument order of the binding
		/// two entries above, and picking the wrong one silently swaps the values.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		nuint UIntPtr_objc_msgSend_NativeHandle_UIntPtr (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, nuint arg2);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		nuint UIntPtr_objc_msgSendSuper_NativeHandle_UIntPtr (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, nuint arg2);

		/// <summary>
		/// Two handles and an unsigned value, returning a handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_UIntPtr (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, nuint arg3);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_UIntPtr (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, nuint arg3);

		/// <summary>
		/// Receiver, selector and five arguments make seven integer-class values. x86_64 passes six
		/// in registers and the seventh on the stack, while arm64 keeps all seven in x0 to x6. The
		/// declared types alone decide that placement.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_UIntPtr_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, nuint arg3, ObjCRuntime.NativeHandle arg4, ObjCRuntime.NativeHandle arg5);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_UIntPtr_NativeHandle_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, ObjCRuntime.NativeHandle arg2, nuint arg3, ObjCRuntime.NativeHandle arg4, ObjCRuntime.NativeHandle arg5);

		/// <summary>
		/// An unsigned value, a handle and a raw integer, with no result.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		void void_objc_msgSend_UIntPtr_NativeHandle_IntPtr (nint receiver, nint selector, nuint arg1, ObjCRuntime.NativeHandle arg2, nint arg3);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		void void_objc_msgSendSuper_UIntPtr_NativeHandle_IntPtr (nint receiver, nint selector, nuint arg1, ObjCRuntime.NativeHandle arg2, nint arg3);

		/// <summary>
		/// Unsigned then raw integer, both pointer-sized, in slots three and four.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		void void_objc_msgSend_UIntPtr_IntPtr (nint receiver, nint selector, nuint arg1, nint arg2);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		void void_objc_msgSendSuper_UIntPtr_IntPtr (nint receiver, nint selector, nuint arg1, nint arg2);

		/// <summary>
		/// Handle and unsigned in, BOOL byte out.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		byte bool_objc_msgSend_NativeHandle_UIntPtr (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, nuint arg2);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		byte bool_objc_msgSendSuper_NativeHandle_UIntPtr (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1, nuint arg2);

		/// <summary>
		/// NFloat follows the native float width: 32 bits on 32-bit targets and 64 bits on 64-bit
		/// ones. It therefore matches a native-sized Objective-C float parameter where a fixed
		/// double would misplace bits. The three values travel in floating-point registers.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		byte bool_objc_msgSend_nfloat_nfloat_nfloat (nint receiver, nint selector, System.Runtime.InteropServices.NFloat arg1, System.Runtime.InteropServices.NFloat arg2, System.Runtime.InteropServices.NFloat arg3);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		byte bool_objc_msgSendSuper_nfloat_nfloat_nfloat (nint receiver, nint selector, System.Runtime.InteropServices.NFloat arg1, System.Runtime.InteropServices.NFloat arg2, System.Runtime.InteropServices.NFloat arg3);

		/// <summary>
		/// One handle in, unsigned pointer-sized result out.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		nuint UIntPtr_objc_msgSend_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		nuint UIntPtr_objc_msgSendSuper_NativeHandle (nint receiver, nint selector, ObjCRuntime.NativeHandle arg1);

		/// <summary>
		/// One unsigned argument producing a handle; a zero result reads as nil.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSend_UIntPtr (nint receiver, nint selector, nuint arg1);

		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		ObjCRuntime.NativeHandle NativeHandle_objc_msgSendSuper_UIntPtr (nint receiver, nint selector, nuint arg1);

		/// <summary>
		/// Five mixed integer-class arguments follow receiver and selector. On x86_64 the last
		/// handle, arg5, spills to the stack, as in the seven-argument binding above.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
		public extern static
		void void_objc_msgSend_IntPtr_NativeHandle_NativeHandle_IntPtr_NativeHandle (nint receiver, nint selector, nint arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3, nint arg4, ObjCRuntime.NativeHandle arg5);

		/// <summary>
		/// Superclass form of the previous binding. The seven integer-class values are the same,
		/// but the first is an `objc_super` address rather than an object handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute ("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
		public extern static
		void void_objc_msgSendSuper_IntPtr_NativeHandle_NativeHandle_IntPtr_NativeHandle (nint receiver, nint selector, nint arg1, ObjCRuntime.NativeHandle arg2, ObjCRuntime.NativeHandle arg3, nint arg4, ObjCRuntime.NativeHandle arg5);
	}
}
