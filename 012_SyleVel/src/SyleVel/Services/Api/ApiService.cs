/*
 * Sends HTTP requests and returns each response's status, raw body bytes and headers, with JSON
 * helpers that serialize request bodies and deserialize response bodies. The public InvokeApiAsync
 * overloads each set a media or accept type on their request object, turn its content into either
 * a string or an HttpContent body, and route it into the protected HttpContent overload, which
 * does the send. Every call goes out through an HttpClient taken from a static cache that all
 * instances share, keyed by NTLM credentials and proxy thumbprint. The instance's current
 * CancellationTokenSource is linked into every send, so CancelPendingRequests or Dispose aborts
 * all in-flight calls. JSON failures are stored under a lock in LastJsonError and are only thrown
 * when the caller asks for it.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using SyleVel.Services.Api.WebUtilities;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace SyleVel.Services.Api
{
    public class ApiService : IDisposable
    {
        public const String JSONMediaType = "application/json";
        public const String FormUrlEncodedMediaType = "application/x-www-form-urlencoded";

        /// <summary>
        /// Static, so clients built by one instance are reused by every other instance, and they
        /// are never disposed here.
        /// </summary>
        private static IDictionary<String, HttpClient> m_clientCache = new ConcurrentDictionary<String, HttpClient>();

        /// <summary>
        /// Linked into each outgoing request; it is swapped for a fresh source by
        /// CancelPendingRequests and cancelled by Dispose.
        /// </summary>
        private CancellationTokenSource m_currentRequestCts;
        private Exception m_lastJsonError;
        private Boolean m_throwJsonError;
        /// <summary>
        /// Guards every read and write of m_lastJsonError, which the JSON helpers may update from
        /// concurrent requests.
        /// </summary>
        private Object m_lastJsonErrorSync = new Object();
        private ILogger m_logger;
        private Boolean m_disposed;

        public ApiService() : this(null) { }

        [CLSCompliant(false)]
        public ApiService(ILogger logger)
        {
            // A null logger is replaced with NullLogger, so later logging calls never need a null
            // check.
            m_logger = logger ?? NullLogger.Instance;
            m_currentRequestCts = new CancellationTokenSource();
            // JSON failures are recorded but not thrown unless ThrowJsonError is set or a throwing
            // overload is used.
            m_throwJsonError = false;
        }

        public virtual Boolean ThrowJsonError
        {
            get => m_throwJsonError;
            set => m_throwJsonError = value;
        }

        /// <summary>
        /// Holds the most recent serialize or deserialize exception until ClearJsonError or Dispose
        /// resets it; successful calls do not clear it.
        /// </summary>
        public virtual Exception LastJsonError
        {
            get
            {
                lock (m_lastJsonErrorSync)
                    return m_lastJsonError;
            }
        }

        /// <summary>
        /// Assigning a new source through this setter does not cancel or dispose the one it
        /// replaces.
        /// </summary>
        protected virtual CancellationTokenSource CurrentRequestTokenSource
        {
            get => m_currentRequestCts;
            set => m_currentRequestCts = value;
        }

        /// <summary>
        /// Returns a cached client when one exists for the same key, otherwise builds, caches and
        /// returns a new one, so handler settings only take effect the first time a key is seen.
        /// </summary>
        protected virtual HttpClient CreateHttpClient(IApiWebProxy proxy, AuthorizedRequest request)
        {
            // NTLM requests get a key part hashed from the user name and password, so different
            // credentials get separate handlers; any other scheme adds nothing to the key.
            String key = String.Equals(request.AuthorizationScheme, "NTLM", StringComparison.OrdinalIgnoreCase) ?
                Convert.ToBase64String(SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes("NTLM" + request.UserName + request.Password))) : "";
            // The proxy thumbprint is prepended only when the proxy is in use, so all requests
            // that are neither NTLM nor proxied share one client.
            key = (proxy?.UseProxy ?? false ? (proxy?.ThumbPrint ?? "") : "") + key;

            if (m_clientCache.TryGetValue(key, out HttpClient client))
                return client;

            HttpClientHandler handler = new HttpClientHandler();

            if (handler.SupportsAutomaticDecompression)
                handler.AutomaticDecompression = DecompressionMethods.Deflate | DecompressionMethods.GZip;

            if (proxy?.UseProxy ?? false)
            {
                handler.UseProxy = true;

                // The proxy object itself is handed to the handler, but only when it has an
                // address.
                if ((object)proxy.Address != null)
                    handler.Proxy = proxy;

                if (proxy.UseDefaultCredentials)
                {
                    handler.UseDefaultCredentials = true;
                    handler.DefaultProxyCredentials = proxy.Credentials;
                }
            }

            // Use Windows authentication if requested...
            if (String.Equals(request.AuthorizationScheme, "NTLM", StringComparison.OrdinalIgnoreCase))
            {
                // With no user name, the process's own Windows identity is used; otherwise an
                // explicit credential is built from the request.
                if (String.IsNullOrWhiteSpace(request.UserName))
                    handler.UseDefaultCredentials = true;
                else
                    handler.Credentials = new NetworkCredential(request.UserName, request.Password);
            }

            client = new HttpClient(handler);
            m_clientCache[key] = client;

            // This ten-minute client limit sits above the per-request cancellation applied in the
            // send overload, which defaults to 100 seconds.
            client.Timeout = TimeSpan.FromMinutes(10.0D);

            return client;
        }

        /// <summary>
        /// Flattens the readable properties of content into query parameters; for example an object
        /// with Ids = {1, 2} and Name = "x" yields Ids=1, Ids=2 and Name=x appended to uri. A null
        /// uri or null content returns uri unchanged.
        /// </summary>
        public virtual Uri AddContentAsQueryString(Uri uri, Object content)
        {
            if ((object)uri != null && content != null)
            {
                List<KeyValuePair<String, String>> values = new List<KeyValuePair<String, String>>();

                foreach (PropertyInfo property in content.GetType().GetRuntimeProperties().Where(x => x.CanRead))
                {
                    Type propertyType = property.PropertyType;

                    // Strings are IEnumerable too, so they are excluded here and take the
                    // single-value branch.
                    if (typeof(String) != propertyType && propertyType.GetTypeInfo().ImplementedInterfaces.Contains(typeof(IEnumerable)))
                    {
                        // If property is some type of array or enumerable, add field for each value
                        Type nonNullableListType = (propertyType.GetTypeInfo().IsGenericType ? propertyType.GenericTypeArguments[0] : propertyType.GetElementType());

                        // Collections whose elements are neither primitives nor strings add no
                        // parameters at all.
                        if (nonNullableListType.GetTypeInfo().IsPrimitive || typeof(String) == nonNullableListType)
                        {
                            // A null collection contributes nothing instead of throwing.
                            foreach (Object item in (property.GetValue(content, null) as IEnumerable) ?? Enumerable.Empty<Object>())
                            {
                                values.Add(new KeyValuePair<String, String>(property.Name, $"{item}"));
                            }
                        }
                    }
                    else
                    {
                        // Otherwise just add primitive types and strings as a single value
                        Object itemValue = property.GetValue(content, null);
                        // Interpolation turns a null value into an empty string, so the parameter
                        // is still added with an empty value.
                        values.Add(new KeyValuePair<String, String>(property.Name, $"{itemValue}"));
                    }
                }

                return new Uri(QueryHelpers.AddQueryString(uri.ToString(), values));
            }

            return uri;
        }

        public virtual void ClearJsonError()
        {
            lock (m_lastJsonErrorSync)
                m_lastJsonError = null;
        }

        /// <summary>
        /// The swap is atomic, so requests started after this call link to the new, uncancelled
        /// source, while requests already linked to the old one are cancelled.
        /// </summary>
        public virtual void CancelPendingRequests()
        {
            CheckDisposed();

            // Make sure all current locks are released - there is potential for a very small overlap
            // where a tasks could be trying to lock a cancellation token that is being tossed here
            CancellationTokenSource cts = Interlocked.Exchange(ref m_currentRequestCts, new CancellationTokenSource());

            cts.Cancel();
            cts.Dispose();
        }

        public virtual String SerializeToJson(Object value) => SerializeToJson(value, m_throwJsonError);

        public virtual String SerializeToJson(Object value, Boolean throwErrorOnFail)
        {
            try
            {
                // A null value returns null without calling the serializer or touching
                // LastJsonError.
                return value is null ? null : JsonConvert.SerializeObject(value);
            }
            catch (Exception ex)
            {
                lock (m_lastJsonErrorSync)
                {
                    m_lastJsonError = ex;
                }

                if (throwErrorOnFail)
                    throw new Exception($"Error Serializing Object", ex);
            }

            // Reached only when serialization failed and throwing was not requested.
            return null;
        }

        public virtual T DeserializeFromJson<T>(String value) => DeserializeFromJson<T>(value, m_throwJsonError);

        public virtual T DeserializeFromJson<T>(String value, Boolean throwErrorOnFail)
        {
            try
            {
                // A null or malformed string fails inside the deserializer and is handled by the
                // catch below.
                return JsonConvert.DeserializeObject<T>(value);
            }
            catch (Exception ex)
            {
                // The failure is logged with the target type before being stored, whether or not
                // it is rethrown.
                m_logger.JsonSerializationError(typeof(T), ex);

                lock (m_lastJsonErrorSync)
                {
                    m_lastJsonError = ex;
                }

                if (throwErrorOnFail)
                    throw new Exception($"Error De-serializing Object", ex);
            }

            // Callers get null for reference types or the zero value for value types, so they must
            // check LastJsonError to tell failure from a genuine default.
            return default;
        }

        public virtual string UrlEncode(string value)
        {
            if(value != null)
                return WebUtility.UrlEncode(value);

            return null;
        }

        public virtual string CreateUrlEncodedString(params KeyValuePair<String,String>[] pairs) => CreateUrlEncodedString(false, pairs);

        /// <summary>
        /// Both shorter overloads pass encode as false, so keys and values are joined exactly as
        /// given.
        /// </summary>
        public virtual string CreateUrlEncodedString(bool includeEmpty, params KeyValuePair<String, String>[] pairs) => CreateUrlEncodedString(false, includeEmpty, pairs);

        /// <summary>
        /// Joins pairs as key=value with '&amp;', skipping null or empty values unless includeEmpty
        /// is set. For example (a,"1"), (b,""), (c,"x y") gives "a=1&amp;c=x y", or "a=1&amp;c=x+y"
        /// with encode on. Null or empty input returns null, but input whose pairs are all skipped
        /// returns an empty string.
        /// </summary>
        public virtual string CreateUrlEncodedString(bool encode, bool includeEmpty, params KeyValuePair<String, String>[] pairs)
        {
            if (pairs == null || pairs.Length == 0) return null;

            StringBuilder formUrl = new StringBuilder();

            for (int i = 0; i < pairs.Length; i++)
            {
                KeyValuePair<String,String> pair = pairs[i];

                if (includeEmpty || !string.IsNullOrEmpty(pair.Value))
                {
                    // A separator is only written before the second and later kept pairs, so
                    // skipped pairs never leave a stray '&'.
                    if (formUrl.Length > 0)
                        formUrl.Append("&");

                    formUrl.AppendFormat("{0}={1}", encode ? UrlEncode(pair.Key) : pair.Key, encode ? UrlEncode(pair.Value) : pair.Value);
                }
            }

            return formUrl.ToString();
        }

        public virtual Task<ApiResult> InvokeApiAsync<TRequest>(ApiRequest<TRequest> request)
        {
            return InvokeApiAsync<TRequest>(request, CancellationToken.None);
        }

        /// <summary>
        /// Sends the request's Content serialized as JSON; null content serializes to null and the
        /// request goes out with no body.
        /// </summary>
        public virtual async Task<ApiResult> InvokeApiAsync<TRequest>(ApiRequest<TRequest> request, CancellationToken cancellationToken)
        {
            if (request is null)
                throw new ArgumentNullException(nameof(request));

            using (m_logger.ApiServiceRequestScope(request.Method, request.RequestUri))
            {
                // This overwrites any media type the caller set, since the body is always JSON
                // here.
                request.MediaType = JSONMediaType;
                ApiResult apiResult = await InvokeApiAsync(request.Method, request.RequestUri, request.Proxy, SerializeToJson(request.Content), request.MediaType, request.AcceptType, request.Encoding, request, request.Headers, request.Timeout, cancellationToken).ConfigureAwait(false);
                return apiResult;
            }
        }

        public virtual Task<ApiResult<TResult>> InvokeApiAsync<TRequest, TResult>(ApiRequest<TRequest> request)
        {
            return InvokeApiAsync<TRequest, TResult>(request, CancellationToken.None);
        }

        /// <summary>
        /// Marks the request as accepting JSON, sends it through the TRequest overload and
        /// deserializes the body into TResult. The status code is not checked, so an error response
        /// body is deserialized as well.
        /// </summary>
        public virtual async Task<ApiResult<TResult>> InvokeApiAsync<TRequest, TResult>(ApiRequest<TRequest> request, CancellationToken cancellationToken)
        {
            if (request is null)
                throw new ArgumentNullException(nameof(request));

            using (m_logger.ApiServiceRequestScope(request.Method, request.RequestUri))
            {
                request.AcceptType = JSONMediaType;
                ApiResult apiResult = await InvokeApiAsync<TRequest>(request, cancellationToken).ConfigureAwait(false);
                // The body is decoded with the request's encoding, falling back to UTF-8 when none
                // is set.
                return new ApiResult<TResult>(apiResult, DeserializeFromJson<TResult>((request.Encoding ?? Encoding.UTF8).GetString(apiResult.RawContent, 0, apiResult.RawContent.Length)));
            }
        }

        public virtual Task<ApiResult> InvokeApiAsync(ApiRequest<string> request)
        {
            return InvokeApiAsync(request, CancellationToken.None);
        }

        /// <summary>
        /// Sends the string content as is, using the request's own media type and encoding.
        /// </summary>
        public virtual async Task<ApiResult> InvokeApiAsync(ApiRequest<string> request, CancellationToken cancellationToken)
        {
            if (request is null)
                throw new ArgumentNullException(nameof(request));

            using (m_logger.ApiServiceRequestScope(request.Method, request.RequestUri))
            {
                ApiResult apiResult = await InvokeApiAsync(request.Method, request.RequestUri, request.Proxy, request.Content, request.MediaType, request.AcceptType, request.Encoding, request, request.Headers, request.Timeout, cancellationToken).ConfigureAwait(false);
                return apiResult;
            }
        }

        public virtual Task<ApiResult<TResult>> InvokeApiAsync<TResult>(ApiRequest request)
        {
            return InvokeApiAsync<TResult>(request, CancellationToken.None);
        }

        /// <summary>
        /// Deserialization failures follow the instance's ThrowJsonError setting, so a failed parse
        /// yields a result holding a default value unless throwing is enabled.
        /// </summary>
        public virtual async Task<ApiResult<TResult>> InvokeApiAsync<TResult>(ApiRequest request, CancellationToken cancellationToken)
        {
            if (request is null)
                throw new ArgumentNullException(nameof(request));

            using (m_logger.ApiServiceRequestScope(request.Method, request.RequestUri))
            {
                request.AcceptType = JSONMediaType;
                ApiResult apiResult = await InvokeApiAsync(request, cancellationToken).ConfigureAwait(false);
                return new ApiResult<TResult>(apiResult, DeserializeFromJson<TResult>((request.Encoding ?? Encoding.UTF8).GetString(apiResult.RawContent, 0, apiResult.RawContent.Length)));
            }
        }

        public virtual Task<ApiResult> InvokeApiAsync(ApiRequest request)
        {
            return InvokeApiAsync(request, CancellationToken.None);
        }

        public virtual async Task<ApiResult> InvokeApiAsync(ApiRequest request, CancellationToken cancellationToken)
        {
            if (request is null)
                throw new ArgumentNullException(nameof(request));

            using (m_logger.ApiServiceRequestScope(request.Method, request.RequestUri))
            {
                // This request type carries no body, so null content is passed and the message is
                // sent without content.
                ApiResult apiResult = await InvokeApiAsync(request.Method, request.RequestUri, request.Proxy, (string)null, request.MediaType, request.AcceptType, request.Encoding, request, request.Headers, request.Timeout, cancellationToken).ConfigureAwait(false);
                return apiResult;
            }
        }

        public virtual Task<ApiResult<TResult>> InvokeApiAsync<TResult>(FormUrlEncodedRequest request)
        {
            return InvokeApiAsync<TResult>(request, CancellationToken.None);
        }

        public virtual async Task<ApiResult<TResult>> InvokeApiAsync<TResult>(FormUrlEncodedRequest request, CancellationToken cancellationToken)
        {
            if (request is null)
                throw new ArgumentNullException(nameof(request));

            using (m_logger.ApiServiceRequestScope(request.Method, request.RequestUri))
            {
                request.AcceptType = JSONMediaType;
                ApiResult apiResult = await InvokeApiAsync(request, cancellationToken).ConfigureAwait(false);
                // The form content is decoded with the request's encoding or UTF-8, like the JSON
                // overloads.
                return new ApiResult<TResult>(apiResult, DeserializeFromJson<TResult>((request.Encoding ?? Encoding.UTF8).GetString(apiResult.RawContent, 0, apiResult.RawContent.Length)));
            }
        }

        public virtual Task<ApiResult> InvokeApiAsync(FormUrlEncodedRequest request)
        {
            return InvokeApiAsync(request, CancellationToken.None);
        }

        public virtual async Task<ApiResult> InvokeApiAsync(FormUrlEncodedRequest request, CancellationToken cancellationToken)
        {
            if (request is null)
                throw new ArgumentNullException(nameof(request));

            using (m_logger.ApiServiceRequestScope(request.Method, request.RequestUri))
            {
                // MediaType is only recorded on the request; the form body's own content type is
                // set by FormUrlEncodedContent, since the HttpContent overload takes no media
                // type.
                request.MediaType = FormUrlEncodedMediaType;
                ApiResult apiResult = await InvokeApiAsync(request.Method, request.RequestUri, request.Proxy, new FormUrlEncodedContent(request.Form), request.AcceptType, request, request.Headers, request.Timeout, cancellationToken).ConfigureAwait(false);
                return apiResult;
            }
        }

        protected virtual Task<ApiResult> InvokeApiAsync(HttpMethod method, Uri requestUri, IApiWebProxy proxy, String content, String mediaType, String acceptType, Encoding encoding, AuthorizedRequest auth, Dictionary<string, string> headers, TimeSpan? timeout, CancellationToken cancellationToken)
        {
            // Null content sends no body rather than an empty string body.
            return InvokeApiAsync(method, requestUri, proxy, content == null ? null : new StringContent(content, encoding, mediaType), acceptType, auth, headers, timeout, cancellationToken);
        }

        /// <summary>
        /// Performs the send for every public overload: it links the caller's token to the
        /// instance's cancellation source, applies body, Accept, extra and authorization headers,
        /// and buffers the whole response into an ApiResult.
        /// </summary>
        protected virtual async Task<ApiResult> InvokeApiAsync(HttpMethod method, Uri requestUri, IApiWebProxy proxy, HttpContent content, String acceptType, AuthorizedRequest auth, Dictionary<string, string> headers, TimeSpan? timeout, CancellationToken cancellationToken)
        {
            // Fails with ObjectDisposedException before any client or token work once the instance
            // has been disposed.
            CheckDisposed();

            m_logger.ExecutingRequest(method, requestUri);

            // The timestamp is only taken when Information logging is on; otherwise 0 is passed to
            // the completion log.
            long requestTimestamp = m_logger.IsEnabled(LogLevel.Information) ? System.Diagnostics.Stopwatch.GetTimestamp() : 0;

            try
            {
                // The request is cancelled when the caller's token fires, when
                // CancelPendingRequests or Dispose cancels the instance source, or when the
                // timeout set below elapses.
                using (CancellationTokenSource linkedTokenSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, m_currentRequestCts.Token))
                {
                    HttpClient client = CreateHttpClient(proxy, auth);

                    using (HttpRequestMessage requestMessage = new HttpRequestMessage(method, requestUri))
                    {
                        // Assign content to be sent in the request
                        if (content != null)
                            requestMessage.Content = content;

                        // Add accepted type to media types
                        if (acceptType != null)
                            requestMessage.Headers.Accept.Add(MediaTypeWithQualityHeaderValue.Parse(acceptType));

                        // Add any additional headers
                        if (headers != null && headers.Count > 0)
                        {
                            foreach (KeyValuePair<String, String> pair in headers)
                            {
                                // These go into request headers, so content headers such as
                                // Content-Type cannot be added this way and Add would throw for
                                // them.
                                requestMessage.Headers.Add(pair.Key, pair.Value);
                            }
                        }

                        // Create and assign authentication header if any was specified
                        if (!String.IsNullOrWhiteSpace(auth?.AuthorizationScheme))
                        {
                            // The header is set only when a scheme is present and CreateAuthHeader
                            // returns a value, so a null header leaves the request
                            // unauthenticated.
                            AuthenticationHeaderValue authHeader = auth.CreateAuthHeader();

                            if (authHeader is object)
                                requestMessage.Headers.Authorization = authHeader;
                        }

                        // Wait a maximum of 100 seconds to get connected to the request stream or a request specified timeout
                        linkedTokenSource.CancelAfter(timeout ?? TimeSpan.FromSeconds(100.0D));

                        // The timeout covers the whole SendAsync call, since the same linked token
                        // is passed to it.
                        HttpResponseMessage responseMessage = await client.SendAsync(requestMessage, linkedTokenSource.Token).ConfigureAwait(false);

                        using (responseMessage)
                        {
                            // Get the status code first, let the consumer decide if they want to throw in that case
                            HttpStatusCode statusCode = responseMessage.StatusCode;

                            // Get the resulting content as a byte array
                            byte[] rawContent = await responseMessage.Content.ReadAsByteArrayAsync().ConfigureAwait(false);

                            // Response headers and content headers are merged into one sequence so
                            // callers can look up either kind in one place.
                            return new ApiResult(statusCode, rawContent, new List<KeyValuePair<String, IEnumerable<String>>>(responseMessage.Headers).Concat(responseMessage.Content.Headers));
                        }
                    }
                }
            }
            finally
            {
                // Runs on success, failure and cancellation alike, so every ExecutingRequest log
                // has a matching completion entry.
                m_logger.ExecutedRequest(method, requestUri, requestTimestamp);
            }
        }

        protected void CheckDisposed()
        {
            if (m_disposed)
                throw new ObjectDisposedException(GetType().FullName);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A second call returns early, so disposing twice is harmless; with disposing false
        /// nothing is released.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (m_disposed)
                return;

            if (disposing)
            {
                // The flag is set first, so a request started during disposal throws from
                // CheckDisposed instead of linking to a source that is being disposed.
                m_disposed = true;

                // Cancel any pending requests
                m_currentRequestCts.Cancel();
                // Only the instance's token source is released; the static client cache is left
                // intact for other instances.
                m_currentRequestCts.Dispose();

                lock (m_lastJsonErrorSync)
                    m_lastJsonError = null;
            }
        }
    }
}
