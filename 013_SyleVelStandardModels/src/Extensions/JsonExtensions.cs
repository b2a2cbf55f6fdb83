/*
 * JSON.NET helpers that filter objects by a case-insensitive property value, one token or many,
 * and test whether a token counts as empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json.Linq;

namespace SyleVel.Standard.Models.Extensions;

public static class JsonExtensions
{
    public static IEnumerable<JToken> SelectPropertyIgnoreCase(this JToken token, string propertyName, string propertyValue)
    {
        if (token is not JObject obj)
        {
            yield break;
        }

        foreach (var i in obj.Properties().Where(x => x.Name == propertyName))
        {
            if (string.Equals((string)i.Value, propertyValue, StringComparison.OrdinalIgnoreCase))
            {
                // Yields the object itself, not the property, at most once because a JObject holds
                // each name once; the name match is case-sensitive and only the value comparison
                // ignores case.
                yield return token;
            }
        }
    }

    public static IEnumerable<JToken> SelectPropertyIgnoreCase(this IEnumerable<JToken> tokens, string name, string value)
    {
        if (tokens == null) throw new ArgumentNullException();

        return tokens.SelectMany(t => t.SelectPropertyIgnoreCase(name, value));
    }

    public static bool IsNullOrEmpty(this JToken token)
    {
        // An explicit JSON null, an empty array or object, and an empty string count as empty; a
        // whitespace-only string does not.
        return token == null
                || (token.Type == JTokenType.Array && !token.HasValues)
                || (token.Type == JTokenType.Object && !token.HasValues)
                || (token.Type == JTokenType.String && token.ToString() == string.Empty)
                || (token.Type == JTokenType.Null);
    }
}
