namespace Microsoft.CodeAnalysis
{
    using System;

    /// <summary>
    ///     This attribute is used for internal polyfilling of netstandard2.1, see https://github.com/dotnet/roslyn/issues/56385
    /// </summary>
    internal sealed class EmbeddedAttribute : Attribute
    {
    }
}
