/*
 * Runs API calls passed in as delegates, optionally retries them through Polly, and then either
 * rethrows or logs the final failure. The constructor reads the Resiliency settings before it
 * builds the two retry policies, because the policies take the retry count from those settings.
 * ExAsync picks the slow policy, the fast policy or a single direct call, and hands any exception
 * that escapes to LogFinalError. Retries happen only when configuration opts in and the caller
 * allows them.
 */
using Microsoft.Extensions.Configuration;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using Microsoft.Extensions.Logging;
using System.Runtime.CompilerServices;
using Polly;
using Polly.Retry;

namespace SyleVel.LorsaRio.Shared.Client.Core.Services
{
    public class ApiCallWrapper : IApiCallWrapper
    {
        private readonly AsyncRetryPolicy _networkpolicySlow;
        private readonly AsyncRetryPolicy _networkpolicyFast;
        private readonly ILogger _logger;
        private bool _optIn;
        private bool _throwExceptionsByDefault = true;
        private int _retryAttempts = 3;

        public ApiCallWrapper(IConfiguration configuration, ILogger<IApiCallWrapper> logger)
        {
            // Must run before the policies below are built, because it sets the retry count they
            // capture; it also sets opt-in and the default throwing behavior.
            CheckIfWeOptedIn(configuration);

            // Waits grow with the retry number: with 3 retries the waits are 1, 2 and 3 seconds,
            // so there are up to 4 attempts and 6 seconds of waiting. Every exception type
            // triggers a retry.
            _networkpolicySlow = Policy
                .Handle<Exception>()
                .WaitAndRetryAsync(
                    retryCount: _retryAttempts,
                    sleepDurationProvider: retryNum => TimeSpan.FromSeconds(retryNum),
                    onRetry: LogAsyncError
                );
            // Uses the same retry count but a fixed 1 second wait, so 3 retries wait 3 seconds in
            // total.
            _networkpolicyFast = Policy
                .Handle<Exception>()
                .WaitAndRetryAsync(
                    retryCount: _retryAttempts,
                    sleepDurationProvider: retryNum => TimeSpan.FromSeconds(1),//fixed 1 sec wait
                    onRetry: LogAsyncError
                );
            _logger = logger;
        }

        private void LogAsyncError(Exception ex, TimeSpan timeSpan, int retryNumber, Context context)
        {}

        private void LogFinalError(Exception ex, bool throwExceptions, int callerLineNo, string callerName)
        {
            // Rethrows when either the caller or the configured default asks for it, so under the
            // default of true every failure reaches the caller. Otherwise the failure is logged as
            // critical with the caller's member name and line, and the generic overload returns
            // null.
            if (throwExceptions || _throwExceptionsByDefault)
                throw ex;
             
            string msg = "Unrecoverable API error.  API was called from {0}() on line {1}.  The error message was: {2}";
            if (string.IsNullOrEmpty(callerName)) callerName = "Unknown";
            msg = string.Format(msg, callerName, callerLineNo, ex.Message);
            _logger.LogCritical(ex, msg);
        }

        private void CheckIfWeOptedIn(IConfiguration configuration)
        {
            var resiliencySection = configuration.GetSection("ApiClient.ILorsaRioClient")?.GetSection("Resiliency");
            if (resiliencySection is not null && resiliencySection.Exists())
            {
                // Within an existing section, a missing flag reads as false and a missing
                // RetryCount as 1; bool.Parse and int.Parse throw on a malformed value.
                var optInSection = resiliencySection?.GetSection("AllowRetry");
                _optIn = optInSection.Exists() && bool.Parse(optInSection.Value);
                var throwExceptionsSection = resiliencySection?.GetSection("ThrowExceptionsByDefault");
                _throwExceptionsByDefault = throwExceptionsSection.Exists() && bool.Parse(throwExceptionsSection.Value);
                var retryCountSection = resiliencySection?.GetSection("RetryCount");
                _retryAttempts = retryCountSection.Exists() ? int.Parse(retryCountSection.Value) : 1;
            }
        }

        public async Task<TResult> ExAsync<TResult>(Func<Task<TResult>> func, bool retryOnException = true,
            bool throwExceptions = false, bool isOnSlowNetwork = false,
            [CallerLineNumber] int callerLineNo = 0, [CallerMemberName] string callerName = "") where TResult : class
        {
            var res = default(TResult);
            try
            {
                if (_optIn && retryOnException)
                {
                    res = isOnSlowNetwork ?
                        await _networkpolicySlow.ExecuteAsync(func) 
                        : await _networkpolicyFast.ExecuteAsync(func);
                }
                else
                {
                    res = await func();
                }                  
            }
            catch (Exception ex)
            {
                LogFinalError(ex, throwExceptions, callerLineNo, callerName);
            }
            return res;
        }

        public async Task ExAsync(Func<Task> func, bool retryOnException = true, 
            bool throwExceptions = false, bool isOnSlowNetwork = false,
            [CallerLineNumber] int callerLineNo = 0, [CallerMemberName] string callerName = "")
        {
            try
            {
                if (_optIn && retryOnException)
                {
                    if (isOnSlowNetwork)
                        await _networkpolicySlow.ExecuteAsync(func);
                    else
                        await _networkpolicyFast.ExecuteAsync(func);
                }
                else
                {
                    await func();
                }                    
            }
            catch (Exception ex)
            {
                LogFinalError(ex, throwExceptions, callerLineNo, callerName);
            }
        }
    }
}
