using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Extensions.Primitives;

namespace SyleVel.Services.Api.WebUtilities;

/// <summary>
///     Provides URI helper functions.
/// </summary>
[CLSCompliant( false )]
public static class QueryHelpers {
	/// <summary>
	///     Append the given query key and value to the URI.
	/// </summary>
	/// <param name="uri">The base URI.</param>
	/// <param name="name">The name of the query key.</param>
	/// <param name="value">The query value.</param>
	/// <returns>The combined result.</returns>
	public static string AddQueryString( string uri, string name, string value ) {

		if (uri == null) {
			throw new ArgumentNullException( nameof( uri ) );
		}

		if (name == null) {
			throw new ArgumentNullException( nameof( name ) );
		}
		if (value == null) {
			throw new ArgumentNullException( nameof( value ) );
		}

		return AddQueryString( uri, new[] { new KeyValuePair<string, string>( name, value ) } );

	}

	/// <summary>
	///     Append the given query keys and values to the URI.
	/// </summary>
	/// <param name="uri">The base URI.</param>
	/// <param name="queryString">A collection of name value query pairs to append.</param>
	/// <returns>The combined result.</returns>
	public static string AddQueryString( string uri, IDictionary<string, string> queryString ) {
		if (uri == null) {
			throw new ArgumentNullException( nameof( uri ) );
		}

		if (queryString == null) {
			throw new ArgumentNullException( nameof( queryString ) );
		}

		return AddQueryString( uri, (IEnumerable<KeyValuePair<string, string>>)queryString );
	}

	/// <summary>
	///     Append the given query keys and values to the URI.
	/// </summary>
	/// <param name="uri">The base URI.</param>
	/// <param name="queryString">A collection of name value query pairs to append.</param>
	public static string AddQueryString( string uri, IEnumerable<KeyValuePair<string, string>> queryString ) {
		if (uri == null) {
			throw new ArgumentNullException( nameof( uri ) );
		}

		if (queryString == null) {
			throw new ArgumentNullException( nameof( queryString ) );
		}

		// Only the first '#' counts. Everything from it on is kept and re-attached after the new
		// pairs.
		var anchorIndex = uri.IndexOf( '#' );
		var uriToBeAppended = uri;
		var anchorText = "";
		// If there is an anchor, then the query string must be inserted before its first occurance.
		if (anchorIndex != -1) {
			anchorText = uri.Substring( anchorIndex );
			uriToBeAppended = uri.Substring( 0, anchorIndex );
		}

		// The '?' is looked for only before the fragment, so a '?' inside the fragment does not
		// count as an existing query.
		var queryIndex = uriToBeAppended.IndexOf( '?' );
		var hasQuery = queryIndex != -1;

		var sb = new StringBuilder();
		_ = sb.Append( uriToBeAppended );
		// Keys and values are encoded with WebUtility.UrlEncode, so a space becomes '+'. The
		// existing query is not re-encoded, and an empty collection returns the URI unchanged.
		// Example: ("a?x=1#f", b="c d") gives "a?x=1&b=c+d#f".
		foreach (var parameter in queryString) {
			_ = sb.Append( hasQuery ? '&' : '?' );
			_ = sb.Append( WebUtility.UrlEncode( parameter.Key ) );
			_ = sb.Append( '=' );
			_ = sb.Append( WebUtility.UrlEncode( parameter.Value ) );
			hasQuery = true;
		}

		_ = sb.Append( anchorText );
		return sb.ToString();
	}

	/// <summary>
	///     Parse a query string into its component key and value parts.
	/// </summary>
	/// <param name="queryString">The raw query string value, with or without the leading '?'.</param>
	/// <returns>A collection of parsed keys and values.</returns>
	public static Dictionary<string, StringValues> ParseNullableQuery( string queryString ) {
		var accumulator = new KeyValueAccumulator();

		// Returns null for null, "", "?", or when no pair is found; ParseQuery turns that into an
		// empty dictionary.
		if (string.IsNullOrEmpty( queryString ) || queryString == "?") {
			return null;
		}

		var scanIndex = 0;
		if (queryString[0] == '?') {
			scanIndex = 1;
		}

		var textLength = queryString.Length;
		// The '=' position is found once here and then moved past each '&'. A segment's '=' is
		// used only if it comes before the next '&'.
		var equalIndex = queryString.IndexOf( '=' );
		if (equalIndex == -1) {
			equalIndex = textLength;
		}

		while (scanIndex < textLength) {
			var delimiterIndex = queryString.IndexOf( '&', scanIndex );
			if (delimiterIndex == -1) {
				delimiterIndex = textLength;
			}

			if (equalIndex < delimiterIndex) {
				// Leading whitespace is trimmed from names only, and only in segments that contain
				// '='.
				while (scanIndex != equalIndex && char.IsWhiteSpace( queryString[scanIndex] )) {
					++scanIndex;
				}
				var name = queryString.Substring( scanIndex, equalIndex - scanIndex );
				var value = queryString.Substring( equalIndex + 1, delimiterIndex - equalIndex - 1 );
				// '+' becomes a space before unescaping, so a literal plus has to arrive as %2B.
				accumulator.Append( Uri.UnescapeDataString( name.Replace( '+', ' ' ) ),
				                    Uri.UnescapeDataString( value.Replace( '+', ' ' ) ) );
				equalIndex = queryString.IndexOf( '=', delimiterIndex );
				if (equalIndex == -1) {
					equalIndex = textLength;
				}
			}
			else {
				// A segment without '=' becomes a key with an empty value and is taken as is, with
				// no unescaping. Empty segments from "&&" are skipped. Example: "?a=1&b&&c=%20x"
				// gives (a,"1"), (b,""), (c," x").
				if (delimiterIndex > scanIndex) {
					accumulator.Append( queryString.Substring( scanIndex, delimiterIndex - scanIndex ), string.Empty );
				}
			}
			scanIndex = delimiterIndex + 1;
		}

		return !accumulator.HasValues ? null : accumulator.GetResults();
	}

	/// <summary>
	///     Parse a query string into its component key and value parts.
	/// </summary>
	/// <param name="queryString">The raw query string value, with or without the leading '?'.</param>
	/// <returns>A collection of parsed keys and values.</returns>
	public static Dictionary<string, StringValues> ParseQuery( string queryString ) {
		var result = ParseNullableQuery( queryString );
		if (result == null) {
			return new Dictionary<string, StringValues>();
		}

		return result;
	}
}
