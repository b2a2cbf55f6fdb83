using System;

using Foundation;
using ObjCRuntime;
using CoreFoundation;

namespace ElnoNix {
	// @protocol UAPreferenceCenterOpenDelegate
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "OpenPreferenceCenter", Selector = "openPreferenceCenter:", ReturnType = typeof (bool), ParameterType = new Type [] { typeof (string) }, ParameterByRef = new bool [] { false })]
	public interface IUAPreferenceCenterOpenDelegate : INativeObject, IDisposable
	{
		// @required -(BOOL)openPreferenceCenter:(NSString * _Nonnull)preferenceCenterID;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("openPreferenceCenter:")]
		[Preserve (Conditional = true)]
		bool OpenPreferenceCenter (string preferenceCenterID);
	}	
}
