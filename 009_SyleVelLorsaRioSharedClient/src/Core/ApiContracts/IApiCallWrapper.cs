using System.Runtime.CompilerServices;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts
{
    /// <summary>
    /// Runs an API call with the configured retry policy; only read calls are retried. A failure
    /// is rethrown (bubbleError, or the configured default) or logged and turned into a null
    /// result.
    /// </summary>
    public interface IApiCallWrapper
    {
        Task<TResult> ExAsync<TResult>(Func<Task<TResult>> apiCall, bool isReadCall = true,
            bool bubbleError = false, bool isOnSlowNetwork = false,
            [CallerLineNumber] int callerLineNo = 0, [CallerMemberName] string callerName = "") where TResult : class;

        Task ExAsync(Func<Task> apiCall, bool isReadCall = true,
            bool bubbleError = false, bool isOnSlowNetwork = false,
            [CallerLineNumber] int callerLineNo = 0, [CallerMemberName] string callerName = "");
    }
}
