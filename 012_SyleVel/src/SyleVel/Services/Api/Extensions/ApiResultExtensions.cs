/*
 * Turns a failed ApiResult into readable text. ErrorMessage first tries JsonErrorMessage, which
 * looks in a JSON body for an exception message, then an OAuth-style error pair, then a top-level
 * Message. If that yields null or empty, it falls back to BuildErrorMessage, which shows the
 * status code and the raw body decoded with the given encoding, defaulting to UTF-8.
 */
using System.Text;
using Newtonsoft.Json.Linq;

namespace SyleVel.Services.Api.Extensions;

public static class ApiResultExtensions {

	public static string ErrorMessage( this ApiResult result, Encoding encoding = null ) {

		if (result == null) {
			return null;
		}

		if (encoding == null) {
			encoding = Encoding.UTF8;
		}

		var message = result.JsonErrorMessage( encoding );

		if (string.IsNullOrEmpty( message )) {
			return result.BuildErrorMessage( encoding );
		}

		return message;
	}

	public static string BuildErrorMessage( this ApiResult result, Encoding encoding = null ) {

		if (result == null) {
			return null;
		}

		if (encoding == null) {
			encoding = Encoding.UTF8;
		}

		// RawContent must not be null. The status appears both as text and as its integer value.
		var message = $"Status Code: {result.StatusCode} ({(int)result.StatusCode:D}), Body: {encoding.GetString( result.RawContent, 0, result.RawContent.Length )}";
		return message;
	}

	/// <summary>
	/// Any failure is swallowed and yields null, which sends ErrorMessage to its fallback. Examples
	/// are a body that is not a JSON object, or an exception entry with no message at any level.
	/// </summary>
	public static string JsonErrorMessage( this ApiResult result, Encoding encoding = null ) {

		try {
			if (result == null) {
				return null;
			}

			if (encoding == null) {
				encoding = Encoding.UTF8;
			}

			var content = encoding.GetString( result.RawContent, 0, result.RawContent.Length );
			var obj = JObject.Parse( content );
			if (obj != null) {
				var exception = obj.GetValue( "exception", System.StringComparison.OrdinalIgnoreCase );
				if (exception != null) {
					var ret = exception.Value<string>( "Message" ) ??
					          exception.Value<string>( "message" ) ??
					          obj.GetValue( "Message", System.StringComparison.OrdinalIgnoreCase ).Value<string>();
					return ret;
				}

				var empty = string.Empty;
				// A missing token becomes an empty-string JToken, so Value<string>() yields ""
				// instead of throwing. For {"error":"invalid_grant","error_description":"expired"}
				// the result is "invalid_grant :: expired"; with only error present it is
				// "invalid_grant :: ".
				var errorToken = obj.GetValue( "error", System.StringComparison.OrdinalIgnoreCase ) ?? empty;
				var error = errorToken.Value<string>();
				var descriptionToken = obj.GetValue( "error_description", System.StringComparison.OrdinalIgnoreCase ) ?? empty;
				var description = descriptionToken.Value<string>();
				if (!string.IsNullOrWhiteSpace( error ) || !string.IsNullOrWhiteSpace( description )) {
					return $"{error} :: {description}";
				}

				var messageToken = obj.GetValue( "Message", System.StringComparison.OrdinalIgnoreCase ) ?? empty;
				return messageToken.Value<string>();
			}
		}
		catch {
			// ignored
		}

		return null;
	}

}
