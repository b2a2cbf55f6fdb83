/*
 * Binding definition for a native settings object built with a parent, which it exposes read-only;
 * SetBackdropColor accepts a nullable color string.
 */
using AepServices;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace AepServices {
	[BaseType (typeof (NSObject))]
	[DisableDefaultCtor]
	interface AEPMessageSettings {
		[Export ("initWithParent:")]
		[DesignatedInitializer]
		NativeHandle Constructor ([NullAllowed] NSObject parent);

		[Export ("parent")]
		NSObject Parent { get; }

		[Export ("setBackdropColor:", ArgumentSemantic.None)]
		AEPMessageSettings? SetBackdropColor ([NullAllowed] string color);
	}
}
