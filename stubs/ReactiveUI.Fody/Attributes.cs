// Stands in for ReactiveUI.Fody.Helpers (package ReactiveUI.Fody, not served): the attributes that
// the in-solution weaver (stubs/ReactiveUI.Fody.Weaver) looks for.
using System;

namespace ReactiveUI.Fody.Helpers
{
    /// <summary>The auto-property's setter is woven to raise ReactiveUI's change notifications.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ReactiveAttribute : Attribute
    {
    }

    /// <summary>The property notifies when its value changes; a settable auto-property is woven like [Reactive].</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ObservableAsPropertyAttribute : Attribute
    {
    }
}
