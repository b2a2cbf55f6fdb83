/*
 * Checks two extension helpers. ParseBy turns the first value of an XML element into a nullable
 * value through a TryParse-style delegate, and AddRange appends to an IList.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Linq;
using SyleVel.Extensions;
using Xunit;

namespace SyleVel.Tests
{
    public class StringExtensionsTests
    {
        [Fact]
        public void ParseByReadsClaimValuesAndGivesNullForBadOrMissingOnes()
        {
            var xml = XElement.Parse("<Exposure><PaidAmount>125</PaidAmount><PercentAtFault>n/a</PercentAtFault><Id>0</Id></Exposure>");

            Assert.Equal(125m, xml.Elements("PaidAmount").FirstValue().ParseBy<decimal>(decimal.TryParse));
            // Zero parses and comes back as 0, not null, so null stands only for a failed or
            // missing value.
            Assert.Equal(0, xml.Elements("Id").FirstValue().ParseBy<int>(int.TryParse));
            // The text n/a fails int parsing, so the result is null.
            Assert.Null(xml.Elements("PercentAtFault").FirstValue().ParseBy<int>(int.TryParse));
            // There is no CloseDate element, so FirstValue has nothing to give and the result is
            // null.
            Assert.Null(xml.Elements("CloseDate").FirstValue().ParseBy<DateTime>(DateTime.TryParse));
        }

        [Fact]
        public void AddRangeAppendsMessagesInOrder()
        {
            // The list is declared as IList so the call binds to the AddRange extension.
            IList<string> messages = new ObservableCollection<string> { "first" };

            messages.AddRange(new[] { "second", "third" });

            Assert.Equal(new[] { "first", "second", "third" }, messages);
            Assert.Throws<ArgumentNullException>(() => messages.AddRange(null));
        }
    }
}
