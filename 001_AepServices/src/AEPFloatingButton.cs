using Foundation;
using ObjCRuntime;
using UIKit;
using WebKit;

namespace AepServices {
	// @interface AEPFloatingButton : NSObject
	[BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface AEPFloatingButton {
		// -(void)setInitialWithPosition:(enum AEPFloatingButtonPosition)position __attribute__((objc_method_family("none")));
		[Export ("setInitialWithPosition:", ArgumentSemantic.Retain)]
		void SetInitialWithPosition (AEPFloatingButtonPosition position);

		// -(void)setButtonImageWithImageData:(NSData * _Nonnull)imageData __attribute__((objc_method_family("none")));
		[Export ("setButtonImageWithImageData:", ArgumentSemantic.Retain)]
		void SetButtonImageWithImageData (NSData imageData);

		// -(void)show __attribute__((objc_method_family("none")));
		[Export ("show", ArgumentSemantic.Retain)]
		void Show ();

		// -(void)dismiss __attribute__((objc_method_family("none")));
		[Export ("dismiss", ArgumentSemantic.Retain)]
		void Dismiss ();
	}
}
