/*
 * Wraps a native object that conforms to the navigation delegate protocol; the factory builds a
 * wrapper from a handle and passes the ownership flag to BaseWrapper.
 */
using System.Diagnostics;
using System.Runtime.Versioning;

using ObjCRuntime;
using Foundation;
using WebKit;
using UIKit;

namespace ElnoNix {
	internal sealed class UANavigationDelegateWrapper : BaseWrapper, IUANavigationDelegate {

		[Preserve (Conditional = true)]
		public UANavigationDelegateWrapper (NativeHandle handle, bool owns)
			: base (handle, owns)
		{
		}


		public new static INativeObject? _Xamarin_ConstructINativeObject (NativeHandle nativeHandle, bool owns)
		{
			return new UANavigationDelegateWrapper(nativeHandle, owns);
		}

    }
}
