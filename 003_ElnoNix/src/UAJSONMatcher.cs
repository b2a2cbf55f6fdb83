using Foundation;
using ObjCRuntime;

namespace ElnoNix {
	// @interface UAJSONMatcher : NSObject
	[BaseType (typeof (NSObject))]
	[DisableDefaultCtor]
	interface UAJSONMatcher {
		// @property (nonatomic, strong) NSDictionary *payload;
		[Export ("payload", ArgumentSemantic.Strong)]
		NSDictionary<NSString, NSObject> Payload { get; }

		// -(instancetype)initWithValueMatcher:(UAJSONValueMatcher *)valueMatcher;
		[Export ("initWithValueMatcher:")]
		NativeHandle Constructor (UAJSONValueMatcher valueMatcher);

		// -(instancetype)initWithValueMatcher:(UAJSONValueMatcher *)valueMatcher scope:(NSArray<NSString *> *)scope;
		[Export ("initWithValueMatcher:scope:")]
		NativeHandle Constructor (UAJSONValueMatcher valueMatcher, string[] scope);

		// -(instancetype)initWithValueMatcher:(UAJSONValueMatcher *)valueMatcher ignoreCase:(BOOL)ignoreCase;
		[Export ("initWithValueMatcher:ignoreCase:")]
		NativeHandle Constructor (UAJSONValueMatcher valueMatcher, bool ignoreCase);

		// -(instancetype)initWithValueMatcher:(UAJSONValueMatcher *)valueMatcher key:(NSString *)key;
		[Export ("initWithValueMatcher:key:")]
		NativeHandle Constructor (UAJSONValueMatcher valueMatcher, string key);

		// -(instancetype)initWithValueMatcher:(UAJSONValueMatcher *)valueMatcher key:(NSString *)key scope:(NSArray<NSString *> *)scope;
		[Export ("initWithValueMatcher:key:scope:")]
		NativeHandle Constructor (UAJSONValueMatcher valueMatcher, string key, string[] scope);

		// -(instancetype)initWithValueMatcher:(UAJSONValueMatcher *)valueMatcher scope:(NSArray<NSString *> *)scope ignoreCase:(BOOL)ignoreCase;
		[Export ("initWithValueMatcher:scope:ignoreCase:")]
		NativeHandle Constructor (UAJSONValueMatcher valueMatcher, string[] scope, bool ignoreCase);

		// -(instancetype)initWithJSON:(id)json error:(NSError **)error;
		[Export ("initWithJSON:error:")]
		NativeHandle Constructor ([NullAllowed] NSObject json, out NSError error);

		// -(BOOL)evaluateObject:(id)value;
		[Export ("evaluateObject:")]
		bool EvaluateObject ([NullAllowed] NSObject value);

		// -(BOOL)evaluateObject:(id)value ignoreCase:(BOOL)ignoreCase;
		[Export ("evaluateObject:ignoreCase:")]
		bool EvaluateObject ([NullAllowed] NSObject value, bool ignoreCase);
	}
}
