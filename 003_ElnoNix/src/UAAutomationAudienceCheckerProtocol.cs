using System;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace ElnoNix {
	// @protocol UAAutomationAudienceCheckerProtocol <NSObject>
	[BaseType (typeof(NSObject))]
	[Model (true)]
	[Protocol]
	interface UAAutomationAudienceCheckerProtocol {
		// -(void)evaluateWithAudience:(id _Nonnull)audience isNewUserEvaluationDate:(NSDate * _Nonnull)isNewUserEvaluationDate contactID:(NSString * _Nullable)contactID completionHandler:(void (^ _Nonnull)(BOOL))completionHandler;
		[Abstract]
		[Export ("evaluateWithAudience:isNewUserEvaluationDate:contactID:completionHandler:")]
		unsafe void IsNewUserEvaluationDate (NSObject audience, NSDate isNewUserEvaluationDate, [NullAllowed] string contactID, Action<bool> completionHandler);
	}
}
