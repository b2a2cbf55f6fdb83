using Foundation;
using ObjCRuntime;

namespace ElnoNix {
	// @interface UAJSONPredicate : NSObject
	[BaseType (typeof (NSObject))]
	[DisableDefaultCtor]
	interface UAJSONPredicate {
		// +(instancetype)andPredicateWithSubpredicates:(NSArray<UAJSONPredicate *> *)subpredicates;
		[Static]
		[Export ("andPredicateWithSubpredicates:")]
		UAJSONPredicate AndPredicate ([NullAllowed] UAJSONPredicate[] subpredicates);

		// @property (nonatomic, strong) NSDictionary *payload;
		[Export ("payload", ArgumentSemantic.Strong)]
		NSDictionary<NSString, NSObject> Payload { get; }

		// -(instancetype)initWithJSON:(id)json error:(NSError **)error;
		[Export ("initWithJSON:error:")]
		NativeHandle Constructor ([NullAllowed] NSObject json, out NSError error);

		// -(instancetype)initWithJSONMatcher:(UAJSONMatcher *)matcher;
		[Export ("initWithJSONMatcher:")]
		NativeHandle Constructor ([NullAllowed] UAJSONMatcher matcher);

		// -(BOOL)evaluateObject:(id)object;
		[Export ("evaluateObject:")]
		bool EvaluateObject ([NullAllowed] NSObject @object);

		// +(instancetype)notPredicateWithSubpredicate:(UAJSONPredicate *)subpredicate;
		[Static]
		[Export ("notPredicateWithSubpredicate:")]
		UAJSONPredicate NotPredicate (UAJSONPredicate subpredicate);

		// +(instancetype)orPredicateWithSubpredicates:(NSArray<UAJSONPredicate *> *)subpredicates;
		[Static]
		[Export ("orPredicateWithSubpredicates:")]
		UAJSONPredicate OrPredicate ([NullAllowed] UAJSONPredicate[] subpredicates);
	}
}
