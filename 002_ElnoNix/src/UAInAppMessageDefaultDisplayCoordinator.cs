using System.Runtime.CompilerServices;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace ElnoNix
{
	// @interface UAInAppMessageDefaultDisplayCoordinator : NSObject
	[BaseType (typeof(NSObject))]
	interface UAInAppMessageDefaultDisplayCoordinator
	{
		// +(instancetype _Nonnull)coordinator;
		[Static]
		[Export ("coordinator")]
		UAInAppMessageDefaultDisplayCoordinator Coordinator ();

		// @property (nonatomic) NSTimeInterval displayInterval;
		[Export ("displayInterval")]
		double DisplayInterval { get; set; }

		// @property (readonly, nonatomic, getter = isReady) BOOL ready;
		[Export ("isReady")]
		bool IsReady { [Bind ("isReady")] get; }
	}
}
