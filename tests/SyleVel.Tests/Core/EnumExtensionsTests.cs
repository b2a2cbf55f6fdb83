/*
 * Checks the string mapping helpers for enums. A string value held in an attribute is read and
 * parsed back, a lookup key prefers the description over the member name, and a combined flags
 * value is split into one entry per flag. Each test calls the static helpers directly, with no
 * shared state.
 */
using SyleVel.Extensions;
using SyleVel.Models.Policy;
using Xunit;
using CommonLookupOption = SyleVel.LorsaRio.Models.Enums.CommonLookupOption;
using JaltarixEnumeration = SyleVel.LorsaRio.Models.Enums.JaltarixEnumeration;

namespace SyleVel.Tests
{
    public class EnumExtensionsTests
    {
        [Fact]
        public void StringValueRoundTripsThroughTheAttribute()
        {
            Assert.Equal("Current Policy Term", PolicyTerm.Current.GetStringValue());
            // The lowercase input still parses because the second argument, true, makes the match
            // ignore case.
            Assert.Equal(PolicyTerm.Renewal, EnumExtensions.ParseByStringValue<PolicyTerm>("policy renewal", true));
            // A string that no member carries gives false rather than throwing.
            Assert.False(EnumExtensions.TryParseByStringValue<PolicyTerm>("Next Term", out _));
        }

        [Fact]
        public void LookupKeyIsTheDescriptionElseTheName()
        {
            Assert.Equal("Marital_Status", JaltarixEnumeration.AsLookupKey(CommonLookupOption.MaritalStatus));
            // State has no description, so its member name is used.
            Assert.Equal("State", JaltarixEnumeration.AsLookupKey(CommonLookupOption.State));
        }

        [Fact]
        public void EachFlagOfACombinedValueGetsItsOwnDescriptionElseName()
        {
            // Each flag comes back as its own entry, with DriverStatus before State.
            Assert.Equal(new[] { "Driver_Status", "State" }, (CommonLookupOption.DriverStatus | CommonLookupOption.State).GetDescriptionOrStringValues());
        }
    }
}
