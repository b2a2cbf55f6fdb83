using System;
using Foundation;
using ObjCRuntime;
using CoreFoundation;
using UIKit;
using System.Runtime.InteropServices;
using UserNotifications;

using ElnoNix;
namespace ObjCRuntime {
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	public static partial class Trampolines {

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action))]
		internal unsafe delegate void DAction (IntPtr block);
		internal static partial class SDAction {
			[Preserve (Conditional = true)]
			[UnmanagedCallersOnly]
			internal static void Invoke (IntPtr block)
			{
				var del = BlockLiteral.GetTarget<Action> (block);
				if (del is not null)
					del ();
			}

			internal static BlockLiteral CreateNullableBlock (Action callback)
			{
				if (callback is null)
					return new BlockLiteral ();
				return CreateBlock (callback);
			}
		}

		public sealed class NIDAction: TrampolineBlockBase {
			Trampolines.DAction invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe NIDAction (BlockLiteral* block) : base (block)
			{
				invoker = block->GetDelegateForBlock<Trampolines.DAction> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe static Action Create (IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				var del = (Action) GetExistingManagedDelegate (block);
				return del ?? new Action (new NIDAction ((BlockLiteral *) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke ()
			{
				invoker (BlockPointer);
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<NSDictionary>))]
		internal unsafe delegate void DActionArity1V10 (IntPtr block, NativeHandle obj);
		internal static partial class SDActionArity1V10 {
			[Preserve (Conditional = true)]
			[UnmanagedCallersOnly]
			internal static void Invoke (IntPtr block, NativeHandle obj)
			{
				var del = BlockLiteral.GetTarget<Action<NSDictionary>> (block);
				if (del is not null)
					del (Runtime.GetNSObject<NSDictionary>(obj)!);
			}

			internal static BlockLiteral CreateNullableBlock (Action<NSDictionary> callback)
			{
				if (callback is null)
					return new BlockLiteral ();
				return CreateBlock (callback);
			}
		}

		internal sealed class NIDActionArity1V10 : TrampolineBlockBase {
			Trampolines.DActionArity1V10 invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe NIDActionArity1V10 (BlockLiteral* block) : base (block)
			{
				invoker = block->GetDelegateForBlock<Trampolines.DActionArity1V10> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe static Action<NSDictionary> Create (IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				var del = (Action<NSDictionary>) GetExistingManagedDelegate (block);
                return del ?? new Action<NSDictionary>(new NIDActionArity1V10((BlockLiteral *) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (NSDictionary obj)
			{
				var __obj = obj.GetHandle ();
				invoker (BlockPointer, __obj);
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<bool>))]
		internal unsafe delegate void DActionArity1V3 (IntPtr block, byte obj);
		internal static partial class SDActionArity1V3 {
			[Preserve (Conditional = true)]
			[UnmanagedCallersOnly]
			internal static void Invoke (IntPtr block, byte obj)
			{
				var del = BlockLiteral.GetTarget<Action<bool>> (block);
				if (del is not null)
					del (obj != 0);
			}

			internal static BlockLiteral CreateNullableBlock (Action<bool> callback)
			{
				if (callback is null)
					return new BlockLiteral ();
				return CreateBlock (callback);
			}
		}

		internal sealed class NIDActionArity1V3 : TrampolineBlockBase {
			Trampolines.DActionArity1V3 invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe NIDActionArity1V3 (BlockLiteral* block) : base (block)
			{
				invoker = block->GetDelegateForBlock<Trampolines.DActionArity1V3> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe static Action<bool> Create (IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				var del = (Action<bool>) GetExistingManagedDelegate (block);
                return del ?? new Action<bool>(new NIDActionArity1V3((BlockLiteral *) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (bool obj)
			{
				invoker (BlockPointer, (byte) (obj ? 1 : 0));
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<int>))]
		internal unsafe delegate void DActionArity1V12 (IntPtr block, int obj);
		internal static partial class SDActionArity1V12 {
			[Preserve (Conditional = true)]
			[UnmanagedCallersOnly]
			internal static void Invoke (IntPtr block, int obj)
			{
				var del = BlockLiteral.GetTarget<Action<int>> (block);
				if (del is not null)
					del (obj);
			}

			internal static BlockLiteral CreateNullableBlock (Action<int> callback)
			{
				if (callback is null)
					return new BlockLiteral ();
				return CreateBlock (callback);
			}
		}

		internal sealed class NIDActionArity1V12 : TrampolineBlockBase {
			Trampolines.DActionArity1V12 invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe NIDActionArity1V12 (BlockLiteral* block) : base (block)
			{
				invoker = block->GetDelegateForBlock<Trampolines.DActionArity1V12> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe static Action<int> Create (IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				var del = (Action<int>) GetExistingManagedDelegate (block);
                return del ?? new Action<int>(new NIDActionArity1V12((BlockLiteral *) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (int obj)
			{
				invoker (BlockPointer, (int) obj);
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<string>))]
		internal unsafe delegate void DActionArity1V11 (IntPtr block, NativeHandle obj);
		internal static partial class SDActionArity1V11 {
			[Preserve (Conditional = true)]
			[UnmanagedCallersOnlyAttribute]
			internal static void Invoke (IntPtr block, NativeHandle obj)
			{
				var del = BlockLiteral.GetTarget<Action<string>> (block);
				if (del is not null)
					del (CoreFoundation.CFString.FromHandle (obj));
			}

			internal static BlockLiteral CreateNullableBlock (Action<string> callback)
			{
				if (callback is null)
					return new BlockLiteral ();
				return CreateBlock (callback);
			}
		}

		internal sealed class NIDActionArity1V11 : TrampolineBlockBase {
			Trampolines.DActionArity1V11 invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe NIDActionArity1V11 (BlockLiteral* block) : base (block)
			{
				invoker = block->GetDelegateForBlock<Trampolines.DActionArity1V11> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe static Action<string> Create (IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				var del = (Action<string>) GetExistingManagedDelegate (block);
                return del ?? new Action<string>(new NIDActionArity1V11((BlockLiteral *) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (string obj)
			{
				if (obj is null)
					ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (obj));
				var __obj = CoreFoundation.CFString.CreateNative (obj);
				invoker (BlockPointer, __obj);
				CoreFoundation.CFString.ReleaseNative (__obj);
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<string[]>))]
		internal unsafe delegate void DActionArity1V8 (IntPtr block, NativeHandle obj);
		internal static partial class SDActionArity1V8 {
			[Preserve (Conditional = true)]
			[UnmanagedCallersOnly]
			internal static void Invoke (IntPtr block, NativeHandle obj)
			{
				var del = BlockLiteral.GetTarget<Action<string[]>> (block);
				if (del is not null)
					del (CoreFoundation.CFArray.StringArrayFromHandle (obj));
			}

			internal static BlockLiteral CreateNullableBlock (Action<string[]> callback)
			{
				if (callback is null)
					return new BlockLiteral ();
				return CreateBlock (callback);
			}
		}

		internal sealed class NIDActionArity1V8 : TrampolineBlockBase {
			Trampolines.DActionArity1V8 invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe NIDActionArity1V8 (BlockLiteral* block) : base (block)
			{
				invoker = block->GetDelegateForBlock<Trampolines.DActionArity1V8> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe static Action<string[]> Create (IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				var del = (Action<string[]>) GetExistingManagedDelegate (block);
                return del ?? new Action<string[]>(new NIDActionArity1V8((BlockLiteral *) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (string[] obj)
			{
				if (obj is null)
					ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (obj));
				var __obj = obj is null ? null : NSArray.FromStrings (obj);
				invoker (BlockPointer, __obj.GetHandle ());
				__obj?.Dispose ();
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<UIBackgroundFetchResult>))]
		internal unsafe delegate void DActionArity1V1 (IntPtr block, nuint obj);
		internal static partial class SDActionArity1V1 {
			[Preserve (Conditional = true)]
			[UnmanagedCallersOnlyAttribute]
			internal static void Invoke (IntPtr block, nuint obj)
			{
				var del = BlockLiteral.GetTarget<Action<UIBackgroundFetchResult>> (block);
				if (del is not null)
					del ((UIBackgroundFetchResult) (long) (ulong) obj);
			}

			internal static BlockLiteral CreateNullableBlock (Action<UIBackgroundFetchResult> callback)
			{
				if (callback is null)
					return new BlockLiteral ();
				return CreateBlock (callback);
			}
		}

		public sealed class NIDActionArity1V1 : TrampolineBlockBase {
			Trampolines.DActionArity1V1 invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe NIDActionArity1V1 (BlockLiteral* block) : base (block)
			{
				invoker = block->GetDelegateForBlock<Trampolines.DActionArity1V1> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe static Action<UIBackgroundFetchResult> Create (IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				var del = (Action<UIBackgroundFetchResult>) GetExistingManagedDelegate (block);
                return del ?? new Action<UIBackgroundFetchResult>(new NIDActionArity1V1((BlockLiteral *) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (UIBackgroundFetchResult obj)
			{
				invoker (BlockPointer, (nuint) (ulong) (obj));
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<UAAttributesEditor>))]
		internal unsafe delegate void DActionArity1V4 (IntPtr block, NativeHandle obj);
		internal static partial class SDActionArity1V4 {
			[Preserve (Conditional = true)]
			[UnmanagedCallersOnlyAttribute]
			internal static void Invoke (IntPtr block, NativeHandle obj)
			{
				var del = BlockLiteral.GetTarget<Action<UAAttributesEditor>> (block);
				if (del is not null)
					del (Runtime.GetNSObject<UAAttributesEditor>(obj)!);
			}

			internal static BlockLiteral CreateNullableBlock (Action<UAAttributesEditor> callback)
			{
				if (callback is null)
					return new BlockLiteral ();
				return CreateBlock (callback);
			}
		}

		internal sealed class NIDActionArity1V4 : TrampolineBlockBase {
			Trampolines.DActionArity1V4 invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe NIDActionArity1V4 (BlockLiteral* block) : base (block)
			{
				invoker = block->GetDelegateForBlock<Trampolines.DActionArity1V4> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe static Action<UAAttributesEditor> Create (IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				var del = (Action<UAAttributesEditor>) GetExistingManagedDelegate (block);
                return del ?? new Action<UAAttributesEditor>(new NIDActionArity1V4((BlockLiteral *) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (UAAttributesEditor obj)
			{
				var __obj = obj.GetHandle ();
				invoker (BlockPointer, __obj);
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<UAPermissionStatus>))]
		internal unsafe delegate void DActionArity1V0 (IntPtr block, nuint obj);
		internal static partial class SDActionArity1V0 {
			[Preserve (Conditional = true)]
			[UnmanagedCallersOnlyAttribute]
			internal static void Invoke (IntPtr block, nuint obj)
			{
				var del = BlockLiteral.GetTarget<Action<UAPermissionStatus>> (block);
				if (del is not null)
					del ((UAPermissionStatus) (ulong) obj);
			}

			internal static BlockLiteral CreateNullableBlock (Action<UAPermissionStatus> callback)
			{
				if (callback is null)
					return new BlockLiteral ();
				return CreateBlock (callback);
			}
		}

		internal sealed class NIDActionArity1V0 : TrampolineBlockBase {
			Trampolines.DActionArity1V0 invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe NIDActionArity1V0 (BlockLiteral* block) : base (block)
			{
				invoker = block->GetDelegateForBlock<Trampolines.DActionArity1V0> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe static Action<UAPermissionStatus> Create (IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				var del = (Action<UAPermissionStatus>) GetExistingManagedDelegate (block);
                return del ?? new Action<UAPermissionStatus>(new NIDActionArity1V0((BlockLiteral *) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (UAPermissionStatus obj)
			{
				invoker (BlockPointer, new nuint ((ulong) obj));
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<UAScopedSubscriptionListEditor>))]
		internal unsafe delegate void DActionArity1V9 (IntPtr block, NativeHandle obj);
		internal static partial class SDActionArity1V9 {
			[Preserve (Conditional = true)]
			[UnmanagedCallersOnlyAttribute]
			internal static void Invoke (IntPtr block, NativeHandle obj)
			{
				var del = BlockLiteral.GetTarget<Action<UAScopedSubscriptionListEditor>> (block);
				if (del is not null)
					del (Runtime.GetNSObject<UAScopedSubscriptionListEditor>(obj)!);
			}

			internal static BlockLiteral CreateNullableBlock (Action<UAScopedSubscriptionListEditor> callback)
			{
				if (callback is null)
					return new BlockLiteral ();
				return CreateBlock (callback);
			}
		}

		internal sealed class NIDActionArity1V9 : TrampolineBlockBase {
			Trampolines.DActionArity1V9 invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe NIDActionArity1V9 (BlockLiteral* block) : base (block)
			{
				invoker = block->GetDelegateForBlock<Trampolines.DActionArity1V9> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe static Action<UAScopedSubscriptionListEditor> Create (IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				var del = (Action<UAScopedSubscriptionListEditor>) GetExistingManagedDelegate (block);
                return del ?? new Action<UAScopedSubscriptionListEditor>(new NIDActionArity1V9((BlockLiteral *) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (UAScopedSubscriptionListEditor obj)
			{
				var __obj = obj.GetHandle ();
				invoker (BlockPointer, __obj);
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<UASubscriptionListEditor>))]
		internal unsafe delegate void DActionArity1V5 (IntPtr block, NativeHandle obj);
		internal static partial class SDActionArity1V5 {
			[Preserve (Conditional = true)]
			[UnmanagedCallersOnlyAttribute]
			internal static void Invoke (IntPtr block, NativeHandle obj)
			{
				var del = BlockLiteral.GetTarget<Action<UASubscriptionListEditor>> (block);
				if (del is not null)
					del (Runtime.GetNSObject<UASubscriptionListEditor>(obj)!);
			}

			internal static BlockLiteral CreateNullableBlock (Action<UASubscriptionListEditor> callback)
			{
				if (callback is null)
					return new BlockLiteral ();
				return CreateBlock (callback);
			}
		}

		internal sealed class NIDActionArity1V5 : TrampolineBlockBase {
			Trampolines.DActionArity1V5 invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe NIDActionArity1V5 (BlockLiteral* block) : base (block)
			{
				invoker = block->GetDelegateForBlock<Trampolines.DActionArity1V5> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe static Action<UASubscriptionListEditor> Create (IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				var del = (Action<UASubscriptionListEditor>) GetExistingManagedDelegate (block);
                return del ?? new Action<UASubscriptionListEditor>(new NIDActionArity1V5((BlockLiteral *) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (UASubscriptionListEditor obj)
			{
				var __obj = obj.GetHandle ();
				invoker (BlockPointer, __obj);
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<UATagEditor>))]
		internal unsafe delegate void DActionArity1V7 (IntPtr block, NativeHandle obj);
		internal static partial class SDActionArity1V7 {
			[Preserve (Conditional = true)]
			[UnmanagedCallersOnlyAttribute]
			internal static void Invoke (IntPtr block, NativeHandle obj)
			{
				var del = BlockLiteral.GetTarget<Action<UATagEditor>> (block);
				if (del is not null)
					del (Runtime.GetNSObject<UATagEditor>(obj)!);
			}

			internal static BlockLiteral CreateNullableBlock (Action<UATagEditor> callback)
			{
				if (callback is null)
					return new BlockLiteral ();
				return CreateBlock (callback);
			}
		}

		internal sealed class NIDActionArity1V7 : TrampolineBlockBase {
			Trampolines.DActionArity1V7 invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe NIDActionArity1V7 (BlockLiteral* block) : base (block)
			{
				invoker = block->GetDelegateForBlock<Trampolines.DActionArity1V7> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe static Action<UATagEditor> Create (IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				var del = (Action<UATagEditor>) GetExistingManagedDelegate (block);
                return del ?? new Action<UATagEditor>(new NIDActionArity1V7((BlockLiteral *) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (UATagEditor obj)
			{
				var __obj = obj.GetHandle ();
				invoker (BlockPointer, __obj);
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<UATagGroupsEditor>))]
		internal unsafe delegate void DActionArity1V6 (IntPtr block, NativeHandle obj);
		internal static partial class SDActionArity1V6 {
			[Preserve (Conditional = true)]
			[UnmanagedCallersOnlyAttribute]
			internal static void Invoke (IntPtr block, NativeHandle obj)
			{
				var del = BlockLiteral.GetTarget<Action<UATagGroupsEditor>> (block);
				if (del is not null)
					del (Runtime.GetNSObject<UATagGroupsEditor>(obj)!);
			}

			internal static BlockLiteral CreateNullableBlock (Action<UATagGroupsEditor> callback)
			{
				if (callback is null)
					return new BlockLiteral ();
				return CreateBlock (callback);
			}
		}

		internal sealed class NIDActionArity1V6 : TrampolineBlockBase {
			Trampolines.DActionArity1V6 invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe NIDActionArity1V6 (BlockLiteral* block) : base (block)
			{
				invoker = block->GetDelegateForBlock<Trampolines.DActionArity1V6> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe static Action<UATagGroupsEditor> Create (IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				var del = (Action<UATagGroupsEditor>) GetExistingManagedDelegate (block);
                return del ?? new Action<UATagGroupsEditor>(new NIDActionArity1V6((BlockLiteral *) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (UATagGroupsEditor obj)
			{
				var __obj = obj.GetHandle ();
				invoker (BlockPointer, __obj);
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<UNNotificationPresentationOptions>))]
		internal unsafe delegate void DActionArity1V2 (IntPtr block, nuint obj);
		internal static partial class SDActionArity1V2 {
			[Preserve (Conditional = true)]
			[UnmanagedCallersOnlyAttribute]
			internal static void Invoke (IntPtr block, nuint obj)
			{
				var del = BlockLiteral.GetTarget<Action<UNNotificationPresentationOptions>> (block);
				if (del is not null)
					del ((UNNotificationPresentationOptions)(ulong)(obj));
			}

			internal static BlockLiteral CreateNullableBlock (Action<UNNotificationPresentationOptions> callback)
			{
				if (callback is null)
					return new BlockLiteral ();
				return CreateBlock (callback);
			}
		}

		internal sealed class NIDActionArity1V2 : TrampolineBlockBase {
			Trampolines.DActionArity1V2 invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe NIDActionArity1V2 (BlockLiteral* block) : base (block)
			{
				invoker = block->GetDelegateForBlock<Trampolines.DActionArity1V2> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe static Action<UNNotificationPresentationOptions> Create (IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null;
				var del = (Action<UNNotificationPresentationOptions>) GetExistingManagedDelegate (block);
                return del ?? new Action<UNNotificationPresentationOptions>(new NIDActionArity1V2((BlockLiteral *) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (UNNotificationPresentationOptions obj)
			{
				invoker (BlockPointer, (UInt32)(long)(obj));
			}
		}
	}
}
