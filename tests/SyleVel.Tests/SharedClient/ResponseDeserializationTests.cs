/*
 * Reads a reply through the client's shared JSON options and checks that the lists in the JSON
 * replace whatever lists the response object starts with.
 */
using System.Text.Json;
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Response;
using SyleVel.LorsaRio.Shared.Client.Core;
using Xunit;

namespace SyleVel.Tests.SharedClient
{
    public class ResponseDeserializationTests
    {
        [Fact]
        public void ResponseListsReplaceTheirStartingListsWhenTheClientReadsAReply()
        {
            var json = "{\"successful\":false,\"messages\":[\"This policy belongs to another brand.\"],\"appNamePlatformUrls\":[{}]}";

            var response = JsonSerializer.Deserialize<HasValidRateManualResponse>(json, JsonSettings.JsonSerializerOptions);

            Assert.Equal(new[] { "This policy belongs to another brand." }, response.Messages);
            // An empty JSON object in the array still counts as one entry.
            Assert.Single(response.AppNamePlatformUrls);
        }
    }
}
