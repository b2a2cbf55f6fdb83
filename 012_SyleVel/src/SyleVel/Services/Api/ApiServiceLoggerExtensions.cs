/*
 * Logs API calls through LoggerMessage delegates that are built once in the static constructor, so
 * no call has to parse a template again. A caller opens ApiServiceRequestScope for a request and
 * logs ExecutingRequest before sending. It then takes a Stopwatch timestamp and passes it to
 * ExecutedRequest, which turns the timestamp difference into elapsed milliseconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using Microsoft.Extensions.Logging;
using SyleVel.Services.Api.Extensions;

// ReSharper disable once CheckNamespace
namespace SyleVel.Services.Api;

internal static class ApiServiceLoggerExtensions {


	/// <summary>
	/// Stopwatch timestamps count Frequency units per second, while TimeSpan counts 10,000,000
	/// ticks per second, so this factor converts one into the other. With a Frequency of
	/// 1,000,000,000 it is 0.01, and a gap of 5,000,000 units becomes 50,000 ticks, which is 5 ms.
	/// </summary>
	private static readonly double r_timestampToTicks = 1e7 / Stopwatch.Frequency;
	private static readonly Action<ILogger, string, Exception> r_jsonSerializationError;
	private static readonly Action<ILogger, HttpMethod, Uri, Exception> r_requestExecuting;
	private static readonly Action<ILogger, HttpMethod, Uri, double, Exception> r_requestExecuted;

	static ApiServiceLoggerExtensions() {

		r_jsonSerializationError = LoggerMessage.Define<string>( LogLevel.Error, new EventId( 1 ), "Unable to serialize type {ObjectType}." );
		r_requestExecuting = LoggerMessage.Define<HttpMethod, Uri>( LogLevel.Debug, new EventId( 1 ), "Executing {Method} on {Url}" );
		r_requestExecuted = LoggerMessage.Define<HttpMethod, Uri, double>( LogLevel.Information, new EventId( 2 ), "Executed {Method} on {Url} in {ElapsedMilliseconds}ms" );

	}


	public static IDisposable ApiServiceRequestScope( this ILogger logger, HttpMethod method, Uri url ) {
		return logger.BeginScope( new ApiServiceRequestLogScope( method, url ) );
	}

	public static void ExecutingRequest( this ILogger logger, HttpMethod method, Uri url ) {

		r_requestExecuting( logger, method, url, null );
	}

	public static void ExecutedRequest( this ILogger logger, HttpMethod method, Uri url, long startTimestamp ) {
		// Nothing is logged when Information is disabled, which also skips reading the timestamp.
		// A startTimestamp of zero is treated as never started and logs nothing.
		if (logger.IsEnabled( LogLevel.Information )) {
			if (startTimestamp != 0) {
				var currentTimestamp = Stopwatch.GetTimestamp();
				var elapsed = new TimeSpan( (long)( r_timestampToTicks * ( currentTimestamp - startTimestamp ) ) );
				// We cannot use "{Elapsed:0.0000}" as the format due to https://github.com/aspnet/Logging/issues/528
				r_requestExecuted( logger, method, url, elapsed.TotalMilliseconds, null );
			}
		}
	}

	/// <summary>
	/// A null type logs nothing. Otherwise only the type's short Name, without its namespace, goes
	/// into the message.
	/// </summary>
	public static void JsonSerializationError( this ILogger logger, Type objectType, Exception ex = null ) {

		if (objectType == null) {
			return;
		}

		JsonSerializationError( logger, objectType.Name, ex );
	}

	/// <summary>
	/// A null name is silently dropped rather than logged.
	/// </summary>
	public static void JsonSerializationError( this ILogger logger, string objectType, Exception ex = null ) {

		if (objectType == null) {
			return;
		}

		r_jsonSerializationError( logger, objectType, ex );
	}


	/// <summary>
	/// Exposes the scope as a list of key/value pairs so structured logging providers can read
	/// Method and Url as separate properties. ToString gives "method_url" for plain-text output.
	/// Url must not be null; method may be.
	/// </summary>
	private class ApiServiceRequestLogScope : IReadOnlyList<KeyValuePair<string, object>> {

		private readonly Uri r_url;
		private readonly HttpMethod r_method;

		public ApiServiceRequestLogScope( HttpMethod method, Uri url ) {
			r_url = url ?? throw new ArgumentNullException( nameof( url ) );
			r_method = method;
		}

		public virtual KeyValuePair<string, object> this[ int index ] {
			get {
				switch (index) {
					case 0: {
						return new KeyValuePair<string, object>( "Method", r_method );
					}
					case 1: {
						return new KeyValuePair<string, object>( "Url", r_url );
					}
					default: {
						throw new IndexOutOfRangeException( nameof( index ) );
					}
				}
			}
		}

		public virtual int Count => 2;

		public IEnumerator<KeyValuePair<string, object>> GetEnumerator() {
			for (var i = 0; i < Count; i++) {
				yield return this[ i ];
			}
		}

		public override string ToString() {
			return string.Format( "{0}_{1}", r_method, r_url );
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
	}
}
