using System.Runtime.CompilerServices;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace ElnoNix
{
	// @interface UAInAppMessageButtonStyle : NSObject
	[BaseType (typeof(NSObject))]
	interface UAInAppMessageButtonStyle
	{
		// +(instancetype _Nullable)styleWithAdditionalPadding:(UAPadding * _Nullable)additionalPadding buttonTextStyle:(UAInAppMessageTextStyle * _Nullable)textStyle buttonHeight:(NSNumber * _Nullable)buttonHeight stackedButtonSpacing:(NSNumber * _Nullable)stackedButtonSpacing separatedButtonSpacing:(NSNumber * _Nullable)separatedButtonSpacing borderWidth:(NSNumber * _Nullable)borderWidth;
		[Static]
		[Export ("styleWithAdditionalPadding:buttonTextStyle:buttonHeight:stackedButtonSpacing:separatedButtonSpacing:borderWidth:")]
		[return: NullAllowed]
		UAInAppMessageButtonStyle Style ([NullAllowed] UAPadding additionalPadding, [NullAllowed] UAInAppMessageTextStyle textStyle, [NullAllowed] NSNumber buttonHeight, [NullAllowed] NSNumber stackedButtonSpacing, [NullAllowed] NSNumber separatedButtonSpacing, [NullAllowed] NSNumber borderWidth);

		// +(instancetype _Nullable)styleWithDictionary:(NSDictionary * _Nullable)buttonStyle;
		[Static]
		[Export ("styleWithDictionary:")]
		[return: NullAllowed]
		UAInAppMessageButtonStyle Style ([NullAllowed] NSDictionary buttonStyle);

		// @property (nonatomic, strong) UAPadding * _Nullable additionalPadding;
		[NullAllowed, Export ("additionalPadding", ArgumentSemantic.Strong)]
		UAPadding AdditionalPadding { get; set; }

		// @property (nonatomic, strong) NSNumber * _Nullable borderWidth;
		[NullAllowed, Export ("borderWidth", ArgumentSemantic.Strong)]
		NSNumber BorderWidth { get; set; }

		// @property (nonatomic, strong) NSNumber * _Nullable buttonHeight;
		[NullAllowed, Export ("buttonHeight", ArgumentSemantic.Strong)]
		NSNumber ButtonHeight { get; set; }

		// @property (nonatomic, strong) UAInAppMessageTextStyle * _Nullable buttonTextStyle;
		[NullAllowed, Export ("buttonTextStyle", ArgumentSemantic.Strong)]
		UAInAppMessageTextStyle ButtonTextStyle { get; set; }

		// @property (nonatomic, strong) NSNumber * _Nullable separatedButtonSpacing;
		[NullAllowed, Export ("separatedButtonSpacing", ArgumentSemantic.Strong)]
		NSNumber SeparatedButtonSpacing { get; set; }

		// @property (nonatomic, strong) NSNumber * _Nullable stackedButtonSpacing;
		[NullAllowed, Export ("stackedButtonSpacing", ArgumentSemantic.Strong)]
		NSNumber StackedButtonSpacing { get; set; }
	}
}
