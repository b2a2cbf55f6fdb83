/*
 * Binding definition that exposes the native logging class's static API to C#. Four level-specific
 * methods each take a label and a message, and the static LogFilter property reads and writes the
 * level filter.
 */
using AepServices;
using CoreFoundation;
using Foundation;
using ObjCRuntime;

namespace AepServices {
	[BaseType (typeof (NSObject))]
	interface AEPLog {
		[Static]
		[Export ("debugWithLabel:message:", ArgumentSemantic.None)]
		void DebugWithLabel (string label, string message);

		[Static]
		[Export ("errorWithLabel:message:", ArgumentSemantic.None)]
		void ErrorWithLabel (string label, string message);

		[Static]
		[Export ("logFilter", ArgumentSemantic.None)]
		AEPLogLevel LogFilter { get; [Export ("setLogFilter:", ArgumentSemantic.None)] set; }

		[Static]
		[Export ("traceWithLabel:message:", ArgumentSemantic.None)]
		void TraceWithLabel (string label, string message);

		[Static]
		[Export ("warningWithLabel:message:", ArgumentSemantic.None)]
		void WarningWithLabel (string label, string message);
	}
}
