/*
 * Declares an internal sealed marker attribute with no behaviour of its own. It can be placed on
 * types, constructors, methods, properties, fields, events and delegates, and carries two boolean
 * flags.
 */
using System;

#pragma warning disable

namespace SyleVel.LorsaRio.Shared.ClientRefitInternalGenerated
{
    /// <summary>
    /// These attributes keep the type out of code coverage, out of debugger stepping and out of
    /// editor listings.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Field | global::System.AttributeTargets.Event | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Delegate)]
    internal sealed class PreserveAttribute : global::System.Attribute
    {
        /// <summary>
        /// Both fields start as false unless set where the attribute is applied.
        /// </summary>
        public bool AllMembers;
        public bool Conditional;
    }
}
#pragma warning restore
