// Stand-in for Microsoft.Maui.Controls.Compatibility.Hosting: UseMauiCompatibility and
// AddCompatibilityRenderer. Renderers draw nothing here, so a renderer registration is accepted
// and nothing else is done.
using System;
using Microsoft.Maui.Hosting;

namespace Microsoft.Maui.Controls.Compatibility.Hosting
{
    public static class AppHostBuilderExtensions
    {
        public static MauiAppBuilder UseMauiCompatibility(this MauiAppBuilder builder) => builder;

        public static IMauiHandlersCollection AddCompatibilityRenderer(this IMauiHandlersCollection handlersCollection, Type controlType, Type rendererType) =>
            handlersCollection;
    }
}
