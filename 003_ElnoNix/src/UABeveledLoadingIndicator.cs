using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;

using CoreFoundation;
using Foundation;
using ObjCRuntime;
using ElnoNix;

namespace ElnoNix {
	// @interface UABeveledLoadingIndicator : NSObject
	[BaseType (typeof(NSObject))]
	interface UABeveledLoadingIndicator {
		/// <summary>
		/// Hide and Show drive the same state the Hidden property reads, so either call changes
		/// what isHidden reports.
		/// </summary>
		[Export ("hide")]
		void Hide ();

		/// <summary>
		/// Show is the inverse of Hide; nothing here guards repeated calls.
		/// </summary>
		[Export ("show")]
		void Show ();

		// @property (assign, nonatomic, getter = isHidden) BOOL hidden;
		[Export ("hidden")]
		bool Hidden { [Bind ("isHidden")] get; set; }
	}
}
