using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http.Headers;

namespace SyleVel.Services.Api {
	/// <summary>
	/// Represents an API service http result.
	/// </summary>
	public class ApiResult {
		/// <summary>
		/// Copies the headers and raw bytes, so changing the copy leaves the source intact; the
		/// header comparer is kept.
		/// </summary>
		internal ApiResult(ApiResult result) : this() {
			if (result == null)
				return;
			StatusCode = result.StatusCode;
			RawContent = result.RawContent?.ToArray();
			if (result.Headers != null)
				Headers = new Dictionary<string, string>(result.Headers, result.Headers.Comparer);
		}

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		public ApiResult() {
			// Header names are matched without regard to case, as in HTTP.
			Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Initializes a new instance with the specified <paramref name="statusCode"/>.
		/// </summary>
		/// <param name="statusCode"></param>
		public ApiResult(HttpStatusCode statusCode) : this() {
			StatusCode = statusCode;
		}

		/// <summary>
		/// Initializes a new instance with the specified <paramref name="statusCode"/> and <paramref name="rawContent"/>.
		/// </summary>
		/// <param name="statusCode"></param>
		/// <param name="rawContent"></param>
		public ApiResult(HttpStatusCode statusCode, byte[] rawContent) : this(statusCode) {
			RawContent = rawContent;
		}
		/// <summary>
		/// Initializes a new instance with <paramref name="headers"/>.
		/// </summary>
		/// <param name="headers"></param>
		public ApiResult(HttpHeaders headers) : this() {
			if (headers != null) {
				foreach (var header in headers) {
					// Repeated values are joined by commas, e.g. two Set-Cookie values become one
					// entry; a duplicate name throws on Add.
					Headers.Add(header.Key, String.Join(",", header.Value));
				}
			}
		}

		/// <summary>
		/// Initializes a new instance with the specified <paramref name="statusCode"/> and <paramref name="headers"/>.
		/// </summary>
		/// <param name="statusCode"></param>
		/// <param name="headers"></param>
		public ApiResult(HttpStatusCode statusCode, HttpHeaders headers) : this(headers) {
			StatusCode = statusCode;
		}

		/// <summary>
		/// Initializes a new instance with the specified <paramref name="statusCode"/>, <paramref name="rawContent"/> and<paramref name="headers"/>.
		/// </summary>
		/// <param name="statusCode"></param>
		/// <param name="rawContent"></param>
		/// <param name="headers"></param>
		public ApiResult(HttpStatusCode statusCode, byte[] rawContent, HttpHeaders headers) : this(statusCode, headers) {
			RawContent = rawContent;
		}

		/// <summary>
		/// Initializes a new instance with <paramref name="headers"/>.
		/// </summary>
		/// <param name="headers"></param>
		public ApiResult(IEnumerable<KeyValuePair<string, IEnumerable<string>>> headers) : this() {
			if (headers != null) {
				foreach (var header in headers) {
					// Same join as for HttpHeaders; a name repeated with different casing throws.
					Headers.Add(header.Key, String.Join(",", header.Value));
				}
			}
		}

		/// <summary>
		/// Initializes a new instance with the specified <paramref name="statusCode"/> and <paramref name="headers"/>.
		/// </summary>
		/// <param name="statusCode"></param>
		/// <param name="headers"></param>
		public ApiResult(HttpStatusCode statusCode, IEnumerable<KeyValuePair<string, IEnumerable<string>>> headers) : this(headers) {
			StatusCode = statusCode;
		}

		/// <summary>
		/// Initializes a new instance with the specified <paramref name="statusCode"/>, <paramref name="rawContent"/> and<paramref name="headers"/>.
		/// </summary>
		/// <param name="statusCode"></param>
		/// <param name="rawContent"></param>
		/// <param name="headers"></param>
		public ApiResult(HttpStatusCode statusCode, byte[] rawContent, IEnumerable<KeyValuePair<string, IEnumerable<string>>> headers) : this(statusCode, headers) {
			RawContent = rawContent;
		}

		/// <summary>
		/// Gets or sets the response status code.
		/// </summary>
		public HttpStatusCode StatusCode { get; set; }

		/// <summary>
		/// Gets or sets the raw response content.
		/// </summary>
		public byte[] RawContent { get; set; }

		/// <summary>
		/// Gets or sets the response headers.
		/// </summary>
		public Dictionary<string, string> Headers { get; set; }

		/// <summary>
		/// Returns true if the request was successful; otherwise false.
		/// </summary>
		public bool IsOk
			=> this.StatusCode == HttpStatusCode.OK;

		/// <summary>
		/// Returns true if the request was successful; otherwise false.
		/// </summary>
		public bool IsCreated
			=> this.StatusCode == HttpStatusCode.Created;

		/// <summary>
		/// Returns true if the request was successful; otherwise false.
		/// </summary>
		public bool IsSuccessStatus {
			get {
				var code = (int)this.StatusCode;
				// Any 2xx counts, unlike IsOk and IsCreated, which need one exact code.
				return (code >= 200 && code <= 299);
			}
		}

		/// <summary>
		/// Returns true if the request was an internal server error; otherwise false.
		/// </summary>
		public bool IsServerError
			=> this.StatusCode == HttpStatusCode.InternalServerError;

		/// <summary>
		/// Returns true if the request contains a bad request status; otherwise false.
		/// </summary>
		public bool IsBadRequestError
			=> this.StatusCode == HttpStatusCode.BadRequest;

		/// <summary>
		/// Returns true if the request was unauthorized; otherwise false.
		/// </summary>
		public bool IsUnauthorized
			=> this.StatusCode == HttpStatusCode.Unauthorized;

		/// <summary>
		/// Returns true if the request was forbidden; otherwise false.
		/// </summary>
		public bool IsForbidden
			=> this.StatusCode == HttpStatusCode.Forbidden;

		public bool IsUpgradeRequired
			=> this.StatusCode == HttpStatusCode.UpgradeRequired;

		/// <summary>
		/// Returns true if the reqeust resulted in a not found response; otherwise false.
		/// </summary>
		public bool IsNotFound
			=> this.StatusCode == HttpStatusCode.NotFound;

		public bool IsProconditionFailed
			=> this.StatusCode == HttpStatusCode.PreconditionFailed;
	}

	/// <summary>
	/// Represents an API service http result with a typed content.
	/// </summary>
	/// <typeparam name="TResult">The type of the content.</typeparam>
	public class ApiResult<TResult> : ApiResult {
		/// <summary>
		/// Initialzes a new instance with the specified <paramref name="result"/>.
		/// </summary>
		/// <param name="result"></param>
		public ApiResult(ApiResult<TResult> result) : base(result) {
			// A null result throws here even though the base copy tolerates null.
			Content = result.Content;
		}

		/// <summary>
		/// Initialzes a new instance with the specified <paramref name="result"/> and <paramref name="content"/>.
		/// </summary>
		/// <param name="result"></param>
		/// <param name="content"></param>
		public ApiResult(ApiResult result, TResult content) : base(result) {
			Content = content;
		}

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		public ApiResult() { }

		/// <summary>
		/// Initializes a new instance with the specified <paramref name="statusCode"/>.
		/// </summary>
		/// <param name="statusCode"></param>
		public ApiResult(HttpStatusCode statusCode) : base(statusCode) { }

		/// <summary>
		/// Initializes a new instance with the specified <paramref name="statusCode"/> and <paramref name="content"/>.
		/// </summary>
		/// <param name="statusCode"></param>
		/// <param name="content"></param>
		public ApiResult(HttpStatusCode statusCode, TResult content) : this(statusCode) {
			Content = content;
		}

		/// <summary>
		/// Initializes a new instance with the specified <paramref name="statusCode"/> and <paramref name="content"/>.
		/// </summary>
		/// <param name="statusCode"></param>
		/// <param name="content"></param>
		/// <param name="rawContent"></param>
		public ApiResult(HttpStatusCode statusCode, TResult content, byte[] rawContent) : base(statusCode, rawContent) {
			Content = content;
		}

		/// <summary>
		/// Initializes a new instance with the specified <paramref name="headers"/>.
		/// </summary>
		/// <param name="headers"></param>
		public ApiResult(HttpHeaders headers) : base(headers) { }

		/// <summary>
		/// Initializes a new instance with the specified <paramref name="statusCode"/> and <paramref name="headers"/>.
		/// </summary>
		/// <param name="statusCode"></param>
		/// <param name="headers"></param>
		public ApiResult(HttpStatusCode statusCode, HttpHeaders headers) : base(statusCode, headers) { }

		/// <summary>
		/// Initializes a new instance with the specified <paramref name="statusCode"/>, <paramref name="content"/> and <paramref name="headers"/>.
		/// </summary>
		/// <param name="statusCode"></param>
		/// <param name="content"></param>
		/// <param name="headers"></param>
		public ApiResult(HttpStatusCode statusCode, TResult content, HttpHeaders headers) : this(statusCode, headers) {
			Content = content;
		}
		
		/// <summary>
		/// Initializes a new instance with the specified <paramref name="statusCode"/>, <paramref name="content"/>, <paramref name="rawContent"/> and <paramref name="headers"/>.
		/// </summary>
		/// <param name="statusCode"></param>
		/// <param name="headers"></param>
		public ApiResult(HttpStatusCode statusCode, TResult content, byte[] rawContent, HttpHeaders headers) : base(statusCode, rawContent, headers) {
			Content = content;
		}

		/// <summary>
		/// Initializes a new instance with the specified <paramref name="headers"/>.
		/// </summary>
		/// <param name="headers"></param>
		public ApiResult(IEnumerable<KeyValuePair<string, IEnumerable<string>>> headers) : base(headers) { }

		/// <summary>
		/// Initializes a new instance with the specified <paramref name="statusCode"/> and <paramref name="headers"/>.
		/// </summary>
		/// <param name="statusCode"></param>
		/// <param name="headers"></param>
		public ApiResult(HttpStatusCode statusCode, IEnumerable<KeyValuePair<string, IEnumerable<string>>> headers) : base(statusCode, headers) { }

		/// <summary>
		/// Initializes a new instance with the specified <paramref name="statusCode"/>, <paramref name="content"/> and <paramref name="headers"/>.
		/// </summary>
		/// <param name="statusCode"></param>
		/// <param name="content"></param>
		/// <param name="headers"></param>
		public ApiResult(HttpStatusCode statusCode, TResult content, IEnumerable<KeyValuePair<string, IEnumerable<string>>> headers) : this(statusCode, headers) {
			Content = content;
		}

		/// <summary>
		/// Initializes a new instance with the specified <paramref name="statusCode"/>, <paramref name="content"/>, <paramref name="rawContent"/> and <paramref name="headers"/>.
		/// </summary>
		/// <param name="statusCode"></param>
		/// <param name="headers"></param>
		public ApiResult(HttpStatusCode statusCode, TResult content, byte[] rawContent, IEnumerable<KeyValuePair<string, IEnumerable<string>>> headers) : base(statusCode, rawContent, headers) {
			Content = content;
		}

		/// <summary>
		/// Gets or sets the typed response content.
		/// </summary>
		public TResult Content { get; set; }
	}
}
