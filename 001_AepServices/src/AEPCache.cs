using Foundation;
using ObjCRuntime;
using UIKit;
using WebKit;

namespace AepServices {
	// @interface AEPCache : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface AEPCache {
	}
}
