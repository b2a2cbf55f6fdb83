/*
 * Declares a class whose static Init method and public constructor both have empty bodies and hold
 * no state.
 */
using ObjCRuntime;
using Foundation;
using CoreFoundation;
using CoreGraphics;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Diagnostics.CodeAnalysis;

namespace ElnoNix {
	public class AirshipPreferenceCenter {
		public static void Init ()
		{
		}

		public AirshipPreferenceCenter ()
		{
		}
	}
}
