using System.Runtime.CompilerServices;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace ElnoNix
{
	// @interface UAInAppMessageCustomDisplayContent : UAInAppMessageDisplayContent
	[BaseType (typeof(UAInAppMessageDisplayContent))]
	interface UAInAppMessageCustomDisplayContent
	{
		// +(instancetype _Nullable)displayContentWithValue:(NSDictionary * _Nonnull)value;
		[Static]
		[Export ("displayContentWithValue:")]
		[return: NullAllowed]
		UAInAppMessageCustomDisplayContent DisplayContent (NSDictionary value);

		// @property (readonly, nonatomic) NSDictionary * _Nonnull value;
		[Export ("value")]
		NSDictionary Value { get; }
	}
}
