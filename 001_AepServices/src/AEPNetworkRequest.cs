/*
 * Binding definition declaring a native network-request type with no bound members.
 */
using AepServices;
using CoreFoundation;
using Foundation;
using ObjCRuntime;

namespace AepServices {
	[BaseType (typeof (NSObject))]
	[DisableDefaultCtor]
	interface AEPNetworkRequest {
	}
}
