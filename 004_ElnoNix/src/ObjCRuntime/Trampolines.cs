/*
 * Converts between Objective-C blocks and managed delegates for three callback shapes: no
 * argument, one UAPreferenceCenterConfig, or one NSData. Each shape has a Cdecl delegate type that
 * takes the block pointer first. It also has a static class whose Invoke is the native entry point
 * for blocks built from managed callbacks, and a sealed wrapper that exposes a native block as a
 * managed delegate. Managed callbacks go out through CreateNullableBlock, and native blocks come
 * in through Create. Only native handles cross the boundary, and Runtime.GetNSObject rebuilds
 * managed objects on the way in.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using CoreFoundation;
using UserNotifications;
using UIKit;
using MessageUI;
using CoreGraphics;
using ModelIO;
using ReplayKit;
using PhotosUI;
using AVKit;
using StoreKit;
using MobileCoreServices;
using System.Diagnostics.CodeAnalysis;
using LocalAuthentication;
#nullable disable
namespace ObjCRuntime
{
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	internal static class Trampolines {
		/// <summary>
		/// Native signature of a parameterless block, where the block itself is the only argument;
		/// UserDelegateType ties it to System.Action.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action))]
		internal delegate void DAction (/* BlockLiteral* */ IntPtr block);

		internal static unsafe partial class SDAction {
			/// <summary>
			/// Native code calls this when a block built from a managed Action runs; it finds the
			/// Action stored as the block's target and does nothing if there is none.
			/// </summary>
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			internal static void Invoke (/* BlockLiteral* */ IntPtr block)
			{
				var ___del = BlockLiteral.GetTarget<System.Action> (block);
				if (___del is not null)
					___del ();
			}

			internal static BlockLiteral CreateNullableBlock (System.Action callback)
			{
				// A null callback skips CreateBlock and returns a default BlockLiteral.
				if (callback is null)
					return default;
				return CreateBlock (callback);
			}
		}

		/// <summary>
		/// Lets managed code call a native block as a System.Action; the base class holds the block
		/// pointer that Invoke passes back.
		/// </summary>
		internal sealed unsafe class NIDAction : TrampolineBlockBase {
			DAction invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public NIDAction (/* BlockLiteral* */ BlockLiteral* block)
				: base (block)
			{
				// Reads the block's native function once and keeps it as a delegate for every
				// later Invoke.
				invoker = block->GetDelegateForBlock<DAction> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static System.Action? Create (/* BlockLiteral* */ IntPtr block)
			{
				// A zero pointer means there is no block, so callers get a null Action.
				if (block == default (IntPtr))
					return null;

				// If the block already carries a managed delegate, that delegate is returned as
				// is, with no extra wrapper around it.
				var ___managed = (System.Action?) GetExistingManagedDelegate (block);
				if (___managed is not null)
					return ___managed;

				// The Invoke method group refers to the wrapper, so the wrapper lives as long as
				// the returned Action.
				return new NIDAction ((BlockLiteral *) block).Invoke;
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke ()
			{
				// The block pointer goes first because a native block function receives its own
				// block as its first argument.
				invoker ((IntPtr) this.BlockPointer);
			}
		}
		/// <summary>
		/// Same pattern with one UAPreferenceCenterConfig argument, which crosses the boundary as a
		/// native handle.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<ElnoNix.UAPreferenceCenterConfig>))]
		internal delegate void DActionArity1V0 (/* BlockLiteral* */ IntPtr block, /* UAPreferenceCenterConfig* */ NativeHandle obj);

		internal static unsafe partial class SDActionArity1V0 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			internal static void Invoke (/* BlockLiteral* */ IntPtr block, /* UAPreferenceCenterConfig* */ NativeHandle obj)
			{
				// Each native call looks up or creates the managed UAPreferenceCenterConfig for
				// the incoming handle before calling the stored Action.
				var ___del = BlockLiteral.GetTarget<System.Action<ElnoNix.UAPreferenceCenterConfig>> (block);
				if (___del is not null)
					___del (Runtime.GetNSObject<ElnoNix.UAPreferenceCenterConfig> ((IntPtr) obj)!);
			}

			internal static BlockLiteral CreateNullableBlock (System.Action<ElnoNix.UAPreferenceCenterConfig> callback)
			{
				if (callback is null)
					return default;
				return CreateBlock (callback);
			}
		}

		internal sealed unsafe class NIDActionArity1V0 : TrampolineBlockBase {
			DActionArity1V0 invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public NIDActionArity1V0 (/* BlockLiteral* */ BlockLiteral* block)
				: base (block)
			{
				invoker = block->GetDelegateForBlock<DActionArity1V0> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static System.Action<ElnoNix.UAPreferenceCenterConfig>? Create (/* BlockLiteral* */ IntPtr block)
			{
				if (block == default (IntPtr))
					return null;

				var ___managed = (System.Action<ElnoNix.UAPreferenceCenterConfig>?) GetExistingManagedDelegate (block);
				if (___managed is not null)
					return ___managed;

				return new NIDActionArity1V0 ((BlockLiteral *) block).Invoke;
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (ElnoNix.UAPreferenceCenterConfig obj)
			{
				// The managed config is reduced to its native handle, which is the form the block
				// function expects.
				var ___arg1 =  ((INativeObject) obj).GetHandle ();
				invoker ((IntPtr) this.BlockPointer, ___arg1);
			}
		}
		/// <summary>
		/// NSData variant of the same pattern: the block receives one NSData, carried as a native
		/// handle.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<NSData>))]
		internal delegate void DActionArity1V1 (/* BlockLiteral* */ IntPtr block, /* NSData* */ NativeHandle obj);

		internal static unsafe partial class SDActionArity1V1 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			internal static void Invoke (/* BlockLiteral* */ IntPtr block, /* NSData* */ NativeHandle obj)
			{
				var ___del = BlockLiteral.GetTarget<System.Action<NSData>> (block);
				if (___del is not null)
					___del (Runtime.GetNSObject<NSData> ((IntPtr) obj)!);
			}

			internal static BlockLiteral CreateNullableBlock (System.Action<NSData> callback)
			{
				if (callback is null)
					return default;
				return CreateBlock (callback);
			}
		}

		internal sealed unsafe class NIDActionArity1V1 : TrampolineBlockBase {
			DActionArity1V1 invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public NIDActionArity1V1 (/* BlockLiteral* */ BlockLiteral* block)
				: base (block)
			{
				invoker = block->GetDelegateForBlock<DActionArity1V1> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static System.Action<NSData>? Create (/* BlockLiteral* */ IntPtr block)
			{
				if (block == default (IntPtr))
					return null;

				var ___managed = (System.Action<NSData>?) GetExistingManagedDelegate (block);
				if (___managed is not null)
					return ___managed;

				return new NIDActionArity1V1 ((BlockLiteral *) block).Invoke;
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (NSData obj)
			{
				var ___arg1 =  ((INativeObject) obj).GetHandle ();
				invoker ((IntPtr) this.BlockPointer, ___arg1);
			}
		}
	}
}
