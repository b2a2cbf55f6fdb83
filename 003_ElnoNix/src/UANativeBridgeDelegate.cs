/*
 * Serves as the base for managed implementations of the native UANativeBridgeDelegate protocol,
 * which has one required close message. All three constructors set IsDirectBinding to false, so
 * calls on the object dispatch through the subclass's overrides.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using SpriteKit;
using UIKit;
using WebKit;
#nullable enable

namespace ElnoNix {
	// @protocol UANativeBridgeDelegate <NSObject>
	[Protocol]
	[Register ("ApiDefinitions__ElnoNix_UANativeBridgeDelegate", false)]
	[Model]
	public abstract class UANativeBridgeDelegate : NSObject, IUANativeBridgeDelegate {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected UANativeBridgeDelegate () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			// The NSObjectFlag.Empty base call skips the default allocation, so this one
			// objc_msgSendSuper init creates the native object. InitializeHandle then stores the
			// handle it returns.
			InitializeHandle ((NativeHandle) ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected UANativeBridgeDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal UANativeBridgeDelegate (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("close")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void Close ()
		{
			// There is no base behavior: a subclass must override Close and not call base, or this
			// exception is thrown.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
	}
}
