using CommunityToolkit.Maui.Converters;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Themes;
using Xunit;

namespace SyleVel.Tests
{
    // The app's shared theme declares the toolkit's StateToBooleanConverter; it tells whether a
    // page's PageState is the state its ConverterParameter names.
    public class ToolkitConverterTests
    {
        [Fact]
        public void ThemeStateConverterMatchesOnlyTheNamedState()
        {
            var converter = (IValueConverter)new SharedTheme()["StateToBooleanConverter"];

            Assert.Equal(true, converter.Convert(LayoutState.Loading, typeof(bool), "Loading", null));
            Assert.Equal(false, converter.Convert(LayoutState.None, typeof(bool), "Loading", null));
            Assert.Equal(false, converter.Convert(null, typeof(bool), "Loading", null));
        }
    }
}
