/*
 * Shared System.Text.Json options: property names match regardless of case, enums use camelCase
 * strings but also accept integers, and ReadJsonNetMembers adjusts each type contract the default
 * resolver builds.
 */
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace SyleVel.LorsaRio.Shared.Client.Core;

public static class JsonSettings
{
    public static JsonSerializerOptions JsonSerializerOptions = new JsonSerializerOptions(
        new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true,
            Converters = { new JsonStringEnumConverter(JsonNamingPolicy.CamelCase, true) },
            TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { ReadJsonNetMembers } }
        });

    /// <summary>
    /// The business entities are written for Json.NET: their [JsonProperty] members may have private
    /// setters and their [JsonConstructor] may be non-public. Both are used here as Json.NET uses them.
    /// </summary>
    private static void ReadJsonNetMembers(JsonTypeInfo info)
    {
        var type = info.Type;
        // Only a concrete object or collection with no public constructor and no factory set yet
        // gets its non-public parameterless constructor as the factory.
        if (info.Kind is JsonTypeInfoKind.Object or JsonTypeInfoKind.Enumerable && info.CreateObject is null && !type.IsAbstract
            && type.GetConstructors().Length == 0 && type.GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, Type.EmptyTypes) is { } constructor)
            info.CreateObject = () => constructor.Invoke(null);
        if (info.Kind != JsonTypeInfoKind.Object)
            return;
        // A property left without a setter gets one that calls its own setter by reflection, but
        // only if it has [JsonProperty] and some setter.
        foreach (var property in info.Properties)
            if (property.Set is null && property.AttributeProvider is PropertyInfo member
                && member.IsDefined(typeof(Newtonsoft.Json.JsonPropertyAttribute)) && member.SetMethod is { } setter)
                property.Set = (target, value) => setter.Invoke(target, new[] { value });
    }
}
