using System.Runtime.Versioning;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;
using Prisatix.MAUI.Binding.iOS.Enums.Prisatix;
namespace Prisatix.MAUI.Binding.iOS
{
	// @interface DTXAction : NSObject
	[BaseType (typeof(NSObject))]
	interface DTXAction
	{
		// +(DTXAction * _Nonnull)enterActionWithName:(NSString * _Nonnull)actionName;
		[Static]
		[Export ("enterActionWithName:")]
		DTXAction EnterActionWithName (string actionName);

		// -(enum DTX_StatusCode _Nonnull)leaveAction;
		[Export ("leaveAction")]
		DTX_StatusCode LeaveAction ();

		// -(NSString * _Nonnull)getTagForURL:(NSURL * _Nullable)url;
		[Export ("getTagForURL:")]
		string GetTagForURL ([NullAllowed] NSUrl url);

		// -(enum DTX_StatusCode _Nonnull)cancelAction;
		[Export ("cancelAction")]
		DTX_StatusCode CancelAction ();

		// +(enum DTX_StatusCode _Nonnull)reportErrorWithName:(NSString * _Nonnull)errorName errorValue:(int32_t)errorValue;
		[Static]
		[Export ("reportErrorWithName:errorValue:")]
		DTX_StatusCode ClassReportErrorWithName (string errorName, int errorValue);

		// -(enum DTX_StatusCode _Nonnull)reportErrorWithName:(NSString * _Nonnull)errorName errorValue:(int32_t)errorValue;
		[Export ("reportErrorWithName:errorValue:")]
		DTX_StatusCode ReportErrorWithName (string errorName, int errorValue);

		// +(enum DTX_StatusCode _Nonnull)reportErrorWithName:(NSString * _Nonnull)errorName exception:(NSException * _Nonnull)exception;
		[Static]
		[Export ("reportErrorWithName:exception:")]
		DTX_StatusCode ClassReportErrorWithName (string errorName, NSException exception);

		// -(enum DTX_StatusCode _Nonnull)reportErrorWithName:(NSString * _Nonnull)errorName exception:(NSException * _Nonnull)exception;
		[Export ("reportErrorWithName:exception:")]
		DTX_StatusCode ReportErrorWithName (string errorName, NSException exception);

		// +(enum DTX_StatusCode _Nonnull)reportErrorWithName:(NSString * _Nonnull)errorName error:(NSError * _Nonnull)error;
		[Static]
		[Export ("reportErrorWithName:error:")]
		DTX_StatusCode ClassReportErrorWithName (string errorName, NSError error);

		// -(enum DTX_StatusCode _Nonnull)reportErrorWithName:(NSString * _Nonnull)errorName error:(NSError * _Nonnull)error;
		[Export ("reportErrorWithName:error:")]
		DTX_StatusCode ReportErrorWithName (string errorName, NSError error);

		// +(DTXAction * _Nonnull)enterActionWithName:(NSString * _Nonnull)actionName parentAction:(DTXAction * _Nullable)parentAction;
		[Static]
		[Export ("enterActionWithName:parentAction:")]
		DTXAction EnterActionWithName (string actionName, [NullAllowed] DTXAction parentAction);

		// -(enum DTX_StatusCode _Nonnull)reportEventWithName:(NSString * _Nonnull)eventName;
		[Export ("reportEventWithName:")]
		DTX_StatusCode ReportEventWithName (string eventName);

		// -(enum DTX_StatusCode _Nonnull)reportValueWithName:(NSString * _Nonnull)valueName intValue:(int64_t)intValue;
		[Export ("reportValueWithName:intValue:")]
		DTX_StatusCode ReportValueWithName (string valueName, long intValue);

		// -(enum DTX_StatusCode _Nonnull)reportValueWithName:(NSString * _Nonnull)valueName doubleValue:(double)doubleValue;
		[Export ("reportValueWithName:doubleValue:")]
		DTX_StatusCode ReportValueWithName (string valueName, double doubleValue);

		// -(enum DTX_StatusCode _Nonnull)reportValueWithName:(NSString * _Nonnull)valueName stringValue:(NSString * _Nonnull)stringValue;
		[Export ("reportValueWithName:stringValue:")]
		DTX_StatusCode ReportValueWithName (string valueName, string stringValue);

		// +(void)reportExternalCrashForPlatformType:(enum DTXActionPlatformType)platformType crashName:(NSString * _Nonnull)crashName reason:(NSString * _Nonnull)reason stacktrace:(NSString * _Nonnull)stacktrace;
		[Static]
		[Export ("reportExternalCrashForPlatformType:crashName:reason:stacktrace:")]
		void ReportExternalCrashForPlatformType (Enums.Prisatix.DTXActionPlatformType platformType, string crashName, string reason, string stacktrace);

		// +(enum DTX_StatusCode _Nonnull)reportExternalErrorForPlatformType:(enum DTXActionPlatformType)platformType errorName:(NSString * _Nonnull)errorName errorValue:(NSString * _Nonnull)errorValue reason:(NSString * _Nonnull)reason stacktrace:(NSString * _Nonnull)stacktrace;
		[Static]
		[Export ("reportExternalErrorForPlatformType:errorName:errorValue:reason:stacktrace:")]
		DTX_StatusCode ReportExternalErrorForPlatformType (Enums.Prisatix.DTXActionPlatformType platformType, string errorName, string errorValue, string reason, string stacktrace);

		// @property (readonly) int32_t tagId;
		[Export ("tagId")]
		int TagId { get; }

		// +(enum DTX_StatusCode _Nonnull)endVisit;
		[Static]
		[Export ("endVisit")]
		DTX_StatusCode EndVisit ();
	}

	// @protocol DTXUserPrivacyOptions <NSObject>
	[Protocol]
	interface DTXUserPrivacyOptions
	{
		// @optional @property BOOL crashReportingOptedIn;
		[Export ("crashReportingOptedIn")]
		bool CrashReportingOptedIn { get; set; }

		// @optional @property BOOL crashReplayOptedIn;
		[Export ("crashReplayOptedIn")]
		bool CrashReplayOptedIn { get; set; }

		// @optional @property enum DTX_DataCollectionLevel dataCollectionLevel;
		[Export ("dataCollectionLevel")]
		Enums.Prisatix.DTX_DataCollectionLevel DataCollectionLevel { get; set; }
	}
}
