using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;

using CoreFoundation;
using Foundation;
using ObjCRuntime;
using ElnoNix;

namespace ElnoNix {
    /// <summary>
    /// Marked NoTV, so this capture switch is never generated for tvOS; only the enabled flag is
    /// bound, with no default constructor.
    /// </summary>
    [NoTV]
	// @interface UAChannelCapture : NSObject
    [BaseType (typeof(NSObject))]
	[DisableDefaultCtor]
	interface UAChannelCapture {
 
		// @property (assign, nonatomic) BOOL enabled;
		[Export ("enabled")]
		bool Enabled { get; set; }
	}
}
