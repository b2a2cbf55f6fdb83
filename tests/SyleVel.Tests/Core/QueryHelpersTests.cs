/*
 * Checks building and reading URL query strings. Appended pairs are form-encoded and placed before
 * any fragment, and parsing gathers repeated keys into one multi-valued entry.
 */
using System.Collections.Generic;
using SyleVel.Services.Api.WebUtilities;
using Xunit;

namespace SyleVel.Tests
{
    public class QueryHelpersTests
    {
        [Fact]
        public void AddQueryStringEncodesPairsAndKeepsTheAnchorLast()
        {
            // The new pair goes after the existing x=1, the space becomes a plus, and the fragment
            // stays at the end.
            Assert.Equal("a?x=1&b=c+d#f", QueryHelpers.AddQueryString("a?x=1#f", "b", "c d"));
            Assert.Equal("/p?q=1&r=%26", QueryHelpers.AddQueryString("/p", new Dictionary<string, string> { { "q", "1" }, { "r", "&" } }));
        }

        [Fact]
        public void ParseQueryGathersRepeatedKeysAndBareNames()
        {
            var query = QueryHelpers.ParseQuery("?a=1&b&&c=%20x&a=2");

            Assert.Equal(new[] { "1", "2" }, query["a"].ToArray());
            // A name with no equals sign maps to an empty string.
            Assert.Equal("", query["b"]);
            Assert.Equal(" x", query["c"]);
            Assert.Empty(QueryHelpers.ParseQuery("?"));
            // The nullable variant gives null for empty input, while ParseQuery gives an empty
            // result for a lone question mark.
            Assert.Null(QueryHelpers.ParseNullableQuery(""));
        }
    }
}
