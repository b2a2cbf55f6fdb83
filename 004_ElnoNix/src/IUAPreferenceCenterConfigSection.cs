/*
 * Declares the managed form of the preference-center section protocol, exposing a read-only
 * section type and string identifier; the section wrapper supplies the native calls behind them.
 * The ProtocolMember attributes mark both properties as required, non-static getters bound to the
 * type and identifier selectors.
 */
using System;

using Foundation;
using ObjCRuntime;
using CoreFoundation;

namespace ElnoNix {
	// @protocol UAPreferenceCenterConfigSection
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "Type", Selector = "type", PropertyType = typeof (UAPreferenceCenterConfigSectionType), GetterSelector = "type", ArgumentSemantic = ArgumentSemantic.None)]
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "Identifier", Selector = "identifier", PropertyType = typeof (string), GetterSelector = "identifier", ArgumentSemantic = ArgumentSemantic.None)]
	public interface IUAPreferenceCenterConfigSection : INativeObject, IDisposable
	{
		// @required @property (readonly, nonatomic) enum UAPreferenceCenterConfigSectionType type;
		[Preserve (Conditional = true)]
		UAPreferenceCenterConfigSectionType Type {
			[Export ("type")]
			get;
		}

		// @required @property (readonly, copy, nonatomic) NSString * identifier;
		[Preserve (Conditional = true)]
		string Identifier {
			[Export ("identifier")]
			get;
		}
	}	
}
