// Stand-in for ObjCRuntime (Microsoft.iOS): the exception and class handle the app uses.
using System;

namespace ObjCRuntime
{
    public class RuntimeException : Exception
    {
        public RuntimeException(string message) : base(message) { }
    }

    /// <summary>An Objective-C class, named here by the .NET type that stands for it.</summary>
    public class Class
    {
        public Class(Type type) => Type = type;
        public Type Type { get; }
        public string Name => Type.Name;
    }
}
