/*
 * Bridges Objective-C blocks and managed delegates in both directions for two callback shapes: one
 * taking an NSObject and one taking a WKNavigationActionPolicy, as passed to the navigation-policy
 * decision handler. Each static SD class turns native block calls into calls on the managed
 * delegate stored in the block. Each NID class wraps a native block in a managed delegate. The D
 * delegate types give the native calling convention those wrappers call through.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;

namespace ObjCRuntime {
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
    internal static partial class Trampolines {
        internal static partial class SDActionArity1V0 {
            /// <summary>
            /// Native code calls this directly through a function pointer, with the block pointer
            /// first, then the argument handle.
            /// </summary>
            [Preserve (Conditional = true)]
            [UnmanagedCallersOnly ()]
            internal static void Invoke (IntPtr block, NativeHandle obj)
            {
                // Recovers the managed Action stored in the block; the null check skips the call
                // when there is no target.
                var del = BlockLiteral.GetTarget<global::System.Action<global::Foundation.NSObject>> (block);
                if (del is not null)
                    del (Runtime.GetNSObject<global::Foundation.NSObject>(obj));
            }

            /// <summary>
            /// A null callback yields a default BlockLiteral rather than a block around a null
            /// delegate.
            /// </summary>
            internal static BlockLiteral CreateNullableBlock (global::System.Action<global::Foundation.NSObject>? callback)
            {
                if (callback is null)
                    return new BlockLiteral ();
                return CreateBlock(callback);
            }
        }

        internal sealed unsafe class  NIDActionArity1V0 : TrampolineBlockBase {

            /// <summary>
            /// Native function-pointer view of the block, cached once at construction so each
            /// Invoke avoids looking it up again.
            /// </summary>
            DActionArity1V0 invoker;

            [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
            public  NIDActionArity1V0 (BlockLiteral *block)
                : base (block)
            {
                this.invoker = block->GetDelegateForBlock<DActionArity1V0> ();
            }

            [Preserve (Conditional = true)]
            [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
            public static global::System.Action<global::Foundation.NSObject>? Create (IntPtr block)
            {
                if (block == IntPtr.Zero)
                    return null;
                // Reuses the delegate when the block already wraps a managed one, so a round trip
                // does not add a second wrapper layer.
                var del = (global::System.Action<global::Foundation.NSObject>?) TrampolineBlockBase.GetExistingManagedDelegate (block);
                return del ?? new global::System.Action<global::Foundation.NSObject> (new NIDActionArity1V0 ((BlockLiteral *) block)!.Invoke);
            }

            [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
                        private void Invoke (global::Foundation.NSObject obj)
            {
                // Passes only the native handle, because the native block expects an object
                // pointer rather than a managed reference.
                NativeHandle arg2 = obj.GetHandle ();
                this.invoker (BlockPointer, arg2);
            }
        }
        
        /// <summary>
        /// The Cdecl signature must match the native block's invoke function, or the arguments will
        /// be read wrongly.
        /// </summary>
        [UnmanagedFunctionPointer (CallingConvention.Cdecl)]
        [UserDelegateType (typeof (global::System.Action <global::Foundation.NSObject>))]
        internal delegate void DActionArity1V0 (IntPtr block, NativeHandle obj);

        internal static partial class SDActionArity1V1 {
            [Preserve (Conditional = true)]
            [UnmanagedCallersOnly ()]
            internal static void Invoke (IntPtr block, IntPtr obj)
            {
                var del = BlockLiteral.GetTarget<global::System.Action<global::WebKit.WKNavigationActionPolicy>> (block);
                if (del is not null)
                    del ((global::WebKit.WKNavigationActionPolicy) (long) obj);
            }

            internal static BlockLiteral CreateNullableBlock (global::System.Action<global::WebKit.WKNavigationActionPolicy>? callback)
            {
                if (callback is null)
                    return new BlockLiteral ();
                return CreateBlock(callback);
            }
        }

        /// <summary>
        /// Lets managed code call a native decision-handler block as an ordinary Action of the
        /// policy enum.
        /// </summary>
        internal sealed unsafe class  NIDActionArity1V1 : TrampolineBlockBase {

            DActionArity1V1 invoker;

            [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
            public  NIDActionArity1V1 (BlockLiteral *block)
                : base (block)
            {
                this.invoker = block->GetDelegateForBlock<DActionArity1V1> ();
            }

            [Preserve (Conditional = true)]
            [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
            public static global::System.Action<global::WebKit.WKNavigationActionPolicy>? Create (IntPtr block)
            {
                if (block == IntPtr.Zero)
                    return null;
                var del = (global::System.Action<global::WebKit.WKNavigationActionPolicy>?) TrampolineBlockBase.GetExistingManagedDelegate (block);
                return del ?? new global::System.Action<global::WebKit.WKNavigationActionPolicy> (new NIDActionArity1V1 ((BlockLiteral *) block)!.Invoke);
            }

            [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
                        private void Invoke (global::WebKit.WKNavigationActionPolicy obj)
            {
                // Widens the enum back to nint, the reverse of the cast in
                // SDActionArity1V1.Invoke, so native code receives the same integer.
                this.invoker (BlockPointer, (nint) (long) obj);
            }
        }
        
        /// <summary>
        /// The argument is IntPtr rather than the enum, so the policy value is passed at pointer
        /// width.
        /// </summary>
        [UnmanagedFunctionPointer (CallingConvention.Cdecl)]
        [UserDelegateType (typeof (global::System.Action <global::WebKit.WKNavigationActionPolicy>))]
        internal delegate void DActionArity1V1 (IntPtr block, IntPtr obj);
    }
}
