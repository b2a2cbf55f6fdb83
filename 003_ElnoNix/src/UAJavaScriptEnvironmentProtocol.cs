// Disable until we can update API definitions
#pragma warning disable BI1034 // Model classes must be decorated with [Model] attribute

// Disable until we can update API definitions
#pragma warning disable RS0016 // Symbol is not part of the declared public API

// Disable until we can update API definitions
#pragma warning disable APL0003 // Missing [BindingImpl (BindingImplOptions.Optimizable)] in .api definition
#nullable enable

#pragma warning disable APL0003

using System;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;
using WebKit;

namespace ElnoNix {

	/// <summary>
	/// Binds the native UAJavaScriptEnvironmentProtocol by that exact name; as a Model protocol,
	/// app code can subclass it and override only the members it needs.
	/// </summary>
	[Protocol (Name = "UAJavaScriptEnvironmentProtocol"), Model]
	[BaseType (typeof (NSObject))]
	interface UAJavaScriptEnvironmentProtocol {
		/// <summary>
		/// The Export selector must match the native selector exactly, or the native side will not
		/// find this method.
		/// </summary>
		[Export ("addDictionaryGetter:value:")]
		void AddDictionaryGetter (string getter, NSObject dictionary);

		[Export ("addNumberGetter:value:")]
		void AddNumberGetter (string getter, NSNumber number);

		[Export ("addStringGetter:value:")]
		void AddStringGetter (string getter, string @string);

		/// <summary>
		/// The script string arrives only through the completion handler, not as a return value.
		/// </summary>
		[Export ("buildWithCompletionHandler:")]
		void Build (Action<string> completionHandler);
	}
}
