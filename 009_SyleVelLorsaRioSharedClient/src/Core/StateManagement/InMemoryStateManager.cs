/*
 * Keeps state in a process-local dictionary keyed by string, and every operation finishes
 * synchronously and returns a completed task. Only SetAsync waits on the semaphore; lookups,
 * deletes and clearing use the dictionary directly.
 */
using Microsoft.Extensions.Logging;

namespace SyleVel.LorsaRio.Shared.Client.Core.StateManagement
{
    public class InMemoryStateManager : IStateManager
    {        
        private readonly ILogger _logger;

        protected Dictionary<string, object> State { get; set; } = new Dictionary<string, object>();

        private SemaphoreSlim _setterSemaphore = new(1, 1);

        public InMemoryStateManager(ILogger<InMemoryStateManager> logger)
        {
            _logger = logger;
        }

        public Task<bool> HasKeyAsync(string key)
        {
            var result = false;
            if (!string.IsNullOrEmpty(key))
                result = State.ContainsKey(key);

            return Task.FromResult(result);
        }

        public Task DeleteAsync(string key)
        {
            if (!string.IsNullOrEmpty(key))
                State.Remove(key);

            return Task.CompletedTask;
        }

        public Task<T> GetAsync<T>(string key)
        {
            // A null or empty key is logged and then looked up as the empty string, which SetAsync
            // never stores, so the result is default(T).
            if (string.IsNullOrEmpty(key))
            {
                _logger.LogError("InMemoryStateManager getter requested an empty key");
                key = string.Empty;
            }

            if (!State.ContainsKey(key))
                return Task.FromResult(default(T));

            // The stored object is cast to T, so a value stored as another type throws here
            // instead of returning default.
            return Task.FromResult((T)State[key]);
        }

        public async Task SetAsync(string key, object value)
        {
            await _setterSemaphore.WaitAsync();
            try
            {
                // A null or empty key is refused through the catch below, which logs it as NULL or
                // EMPTY STRING instead of throwing to the caller; a whitespace-only key is stored.
                if (string.IsNullOrEmpty(key))
                    throw new Exception();

                if (State.ContainsKey(key))
                    State[key] = value;
                else
                    State.Add(key, value);
            }
            catch (Exception ex)
            {
                if (key == null) key = "NULL";
                if (key.Trim() == string.Empty) key = "EMPTY STRING";
                _logger.LogError(ex, $"InMemoryStateManager failed to set key: {key}");
            }
            finally
            {
                _setterSemaphore.Release();
            }
        }

        public Task ClearAsync()
        {
            State.Clear();

            return Task.CompletedTask;

        }
    }
}
