/*
 * Managed base class for the navigation delegate protocol, which managed subclasses override to
 * receive CloseWindow calls from native code. Every constructor clears IsDirectBinding, so
 * messages from this object go to the native superclass instead of straight to the instance. When
 * native code allocates and initialises the class, the callback reuses an existing managed peer or
 * creates a new one. The factory builds a peer for a handle and drops one reference when the
 * caller owns it.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using ObjCRuntime;
using Foundation;
using WebKit;
using UIKit;
namespace ElnoNix {
    // @protocol UANavigationDelegate
    [Protocol, Model]
    [Register("ApiDefinitions__ElnoNix_UANavigationDelegate", false)]
    public class UANavigationDelegate : NSObject, IUANavigationDelegate {

        [Export("init")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public UANavigationDelegate() : base(NSObjectFlag.Empty)
        {
            // Must be set before InitializeHandle, so that init is sent to the superclass.
            IsDirectBinding = false;
            // The "init" string names the selector in error reports if the handle cannot be set
            // up.
            InitializeHandle(ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("init")), "init");
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected UANavigationDelegate(NSObjectFlag t) : base(t)
        {
            IsDirectBinding = false;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal UANavigationDelegate(NativeHandle handle) : base(handle)
        {
            IsDirectBinding = false;
        }

        // -(void)closeWindow:(BOOL)animated;
        [Export("closeWindow:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual void CloseWindow(bool animated)
        {
            // Subclasses must override this method without calling base; the base version always
            // throws.
            throw new You_Should_Not_Call_base_In_This_Method();
        }
        /// <summary>
        /// The unused registrar parameter only sets this overload apart; the pointer is forwarded
        /// as a NativeHandle.
        /// </summary>
        internal UANavigationDelegate(IntPtr nativeHandle, IManagedRegistrar __dummy): this((NativeHandle)nativeHandle) { }

        public new static NSObject _Xamarin_ConstructNSObject(NativeHandle nativeHandle) { return new UANavigationDelegate (nativeHandle); }

        public new static INativeObject? _Xamarin_ConstructINativeObject (NativeHandle nativeHandle, bool owns)
        {
            var obj = new UANavigationDelegate (nativeHandle);
            // With owns true, one native reference is released so the owned reference is not
            // counted twice.
            if (obj is not null && owns)
                Runtime.TryReleaseINativeObject (obj);
            return obj;
        }

        internal sealed unsafe class __Registrar_Callbacks__
        {
            [System.Runtime.InteropServices.UnmanagedCallersOnly (EntryPoint = "callback_45_ElnoNix_UANavigationDelegate__ctor")]
            public static NativeHandle callback_45_ElnoNix_UANavigationDelegate__ctor (IntPtr pobj, IntPtr sel, byte *call_super, IntPtr *exception_gchandle)
            {
                NativeHandle result;
                try {
                    // A managed peer already exists, so call_super=1 tells native code to run the
                    // superclass init, and the same pointer is returned.
                    if (Runtime.HasNSObject (pobj) != 0) {
                        *call_super = 1;
                        result = pobj;
                    } else {
                        // No peer exists yet, so one is created for pobj and its handle is
                        // returned.
                        result = new UANavigationDelegate (pobj, null).GetHandle ();
                    }
                } catch (System.Exception __exception) {
                    *exception_gchandle = Runtime.AllocGCHandle (__exception);
                    // The exception is passed out as a GC handle for native code to raise, and a
                    // null handle is returned.
                    result = default (NativeHandle);
                }
                return result;
            }
        }
    }
}
