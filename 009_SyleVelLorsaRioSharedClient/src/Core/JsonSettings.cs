using System.Text.Json;
using System.Text.Json.Serialization;

namespace SyleVel.LorsaRio.Shared.Client.Core;

public static class JsonSettings
{
    /// <summary>
    /// A single options instance used for all client JSON. Names match in any case, and enums read
    /// and write as camelCase strings, with integer values still accepted.
    /// </summary>
    public static JsonSerializerOptions JsonSerializerOptions = new JsonSerializerOptions(
        new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true,
            Converters = { new JsonStringEnumConverter(JsonNamingPolicy.CamelCase, true) }
        });
}
