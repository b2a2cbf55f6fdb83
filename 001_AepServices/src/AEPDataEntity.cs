using Foundation;
using ObjCRuntime;
using UIKit;
using WebKit;

namespace AepServices {
	// @interface AEPDataEntity : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface AEPDataEntity {
	}
}
