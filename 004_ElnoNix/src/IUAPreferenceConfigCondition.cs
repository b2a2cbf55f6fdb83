/*
 * Declares the condition protocol with one required read-only Type property; the condition wrapper
 * implements it by sending the type selector and casting the native unsigned result.
 */
using System;

using Foundation;
using ObjCRuntime;
using CoreFoundation;

namespace ElnoNix {
	// @protocol UAPreferenceConfigCondition
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "Type", Selector = "type", PropertyType = typeof (UAPreferenceCenterConfigConditionType), GetterSelector = "type", ArgumentSemantic = ArgumentSemantic.None)]
	public interface IUAPreferenceConfigCondition : INativeObject, IDisposable
	{
		// @required @property (readonly, nonatomic) enum UAPreferenceCenterConfigConditionType type;
		[Preserve (Conditional = true)]
		UAPreferenceCenterConfigConditionType Type {
			[Export ("type")]
			get;
		}
	}	
}
