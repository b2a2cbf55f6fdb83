/*
 * Declares NullableAttribute and NullableContextAttribute as internal sealed types in
 * System.Runtime.CompilerServices. The first stores its flags as a byte array, and the second
 * stores a single byte.
 */
using System;

namespace System.Runtime.CompilerServices
{
    // https://github.com/dotnet/runtime/blob/ce458f1cb0d81c0d8115bfcd8562d4a53851bb9f/src/libraries/System.Private.CoreLib/src/System/Runtime/CompilerServices/NullableAttributes.cs
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.GenericParameter | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        public readonly byte[] NullableFlags;

        public NullableAttribute(byte flag)
        {
            // The single-flag constructor wraps its byte in a one-element array, so readers always
            // see NullableFlags as an array.
            NullableFlags = new byte[1] { flag };
        }

        public NullableAttribute(byte[] flags)
        {
            // The array constructor stores the given array reference directly, without copying it.
            NullableFlags = flags;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Delegate | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
    {
        public readonly byte Flag;

        public NullableContextAttribute(byte flag)
        {
            Flag = flag;
        }
    }
}
