using SyleVel.Extensions;
using SyleVel.Models.Policy;
using Xunit;

namespace SyleVel.Tests
{
    public class EnumExtensionsTests
    {
        [Fact]
        public void StringValueRoundTripsThroughTheAttribute()
        {
            Assert.Equal("Current Policy Term", PolicyTerm.Current.GetStringValue());
            Assert.Equal(PolicyTerm.Renewal, EnumExtensions.ParseByStringValue<PolicyTerm>("policy renewal", true));
            Assert.False(EnumExtensions.TryParseByStringValue<PolicyTerm>("Next Term", out _));
        }
    }
}
