/*
 * Caches three kinds of service responses in memory, keyed by request values: policy summary
 * documents, payment history and reinstatement details. A parallel dictionary holds each entry's
 * expiry time. Each public getter first resolves, once per instance, whether the
 * "DontUseNetworkCache" feature turns caching off, then holds its own semaphore so calls of that
 * kind run one at a time. On a miss it calls the service, stores only successful responses, and
 * turns null or unsuccessful ones into a failure response carrying a message. Every lookup first
 * sweeps expired entries under a semaphore that ClearAllCache also takes, so a sweep and a full
 * clear never interleave.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Features.Documents;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.History;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.ReinstatementDetails;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers
{
    public class NetworkCache : INetworkCache
    {
        /// <summary>
        /// Only the first call queries the feature; the flag is set before the await, so a call
        /// arriving while that query is pending returns at once and sees _useCache at its initial
        /// true.
        /// </summary>
        private bool _alreadyCheckedFeatureFlag = false;
        private bool _useCache = true;
        /// <summary>
        /// Entries and their expiry times share keys; a key missing from either dictionary counts
        /// as expired and is removed by the sweep.
        /// </summary>
        private ConcurrentDictionary<string, object> _cache = new ConcurrentDictionary<string, object>();
        private ConcurrentDictionary<string, DateTime> _cacheExpireTimes = new ConcurrentDictionary<string, DateTime>();
        private IDocumentsService _documentsService;
        private IPaymentHistoryService _paymentHistoryService;
        private IReinstatementDetailsService _reinstatementDetailsService;

        private readonly IFeatureChecker _featureManager;
        private readonly ILoggingService _loggingService;
        /// <summary>
        /// Guards full clears and expiry sweeps against each other, not the individual getters.
        /// </summary>
        private SemaphoreSlim ClearCacheSemaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Each getter has its own semaphore, so a second caller for the same kind of data waits
        /// and then usually finds the first caller's stored result instead of calling the service
        /// again.
        /// </summary>
        private SemaphoreSlim GetPolicySummaryDocumentsSemaphore = new SemaphoreSlim(1, 1);
        private SemaphoreSlim GetPaymentHistorySemaphore = new SemaphoreSlim(1, 1);
        private SemaphoreSlim GetReinstatementDetailsSemaphore = new SemaphoreSlim(1, 1);

        public NetworkCache(ILoggingService l, IFeatureChecker f, IDocumentsService d, IPaymentHistoryService p, IReinstatementDetailsService r)
        {
            _loggingService = l;
            _featureManager = f;
            _documentsService = d;
            _paymentHistoryService = p;
            _reinstatementDetailsService = r;
        }

        public async Task ClearAllCache()
        {
            // When the feature turns caching off, nothing is cleared and the services are not
            // re-resolved.
            await CheckFeatureFlag();

            if(!_useCache)
            {
                return;
            }

            await ClearCacheSemaphore.WaitAsync();
            try
            {
                _cache.Clear();
                _cacheExpireTimes.Clear();

                // Services are replaced with instances resolved from the app container,
                // superseding the ones injected in the constructor.
                _paymentHistoryService = App.Services.GetService<IPaymentHistoryService>();
                _documentsService = App.Services.GetService<IDocumentsService>();
                _reinstatementDetailsService = App.Services.GetService<IReinstatementDetailsService>();
            }
            catch (Exception ex)
            {
                _loggingService.LogException(ex);
            }
            finally
            {
                ClearCacheSemaphore.Release();
            }
        }


        public async Task<LorsaRio.Models.BusinessEntity.ListResponse<PolicyDocumentModel>> GetPolicySummaryDocumentsAsync(IPolicy PolicyTerm)
        {
            await CheckFeatureFlag();
            await GetPolicySummaryDocumentsSemaphore.WaitAsync();

            LorsaRio.Models.BusinessEntity.ListResponse<PolicyDocumentModel> response = null;

            try
            {
                // The key combines id, suffix and number; for example, id 123, suffix 2 and number
                // AB1 give "PolicySummaryDocuments-123-2-AB1". A null PolicyTerm throws here and
                // comes back as a failure response.
                string Key = $"PolicySummaryDocuments-{PolicyTerm.PolicyId}-{PolicyTerm.Suffix}-{PolicyTerm.PolicyNumber}";

                var cached = await getCache<LorsaRio.Models.BusinessEntity.ListResponse<PolicyDocumentModel>>(Key);

                // _useCache is checked again because getCache returns null whenever caching is
                // off.
                if (_useCache && cached != null)
                {
                    response = cached;
                }
                else
                {
                    response = await _documentsService.GetPolicySummaryDocumentsAsync(PolicyTerm);
                    // With caching off, a successful response skips both branches and is returned
                    // as received, without being stored.
                    if (_useCache && (response?.Successful??false))
                    {
                        saveCache(response, Key);
                    }
                    else if (!(response?.Successful??false))
                    {
                        // Only the first message of a failed response is kept; a null response or
                        // empty message list falls back to the fixed text.
                        var errMsg = response?.Messages != null && response.Messages.Count > 0 ? response.Messages[0] : "No message was returned from the Shared Client.";
                        response = SummaryDocumentsFailure(errMsg);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any thrown error, from the service or from building the key, becomes a failure
                // response, so callers never receive an exception from this method.
                response = SummaryDocumentsFailure(ex.Message, ex);
            }
            finally
            {
                // Released in finally so a thrown error cannot leave later callers of this getter
                // waiting.
                GetPolicySummaryDocumentsSemaphore.Release();
            }

            return response;
        }

        /// <summary>
        /// Logs the message, wrapping ex when given, and returns an unsuccessful response with an
        /// empty Items list so callers can enumerate it without a null check.
        /// </summary>
        private LorsaRio.Models.BusinessEntity.ListResponse<PolicyDocumentModel> SummaryDocumentsFailure(string errMsg, Exception ex = null)
        { 
            ProcessError("Failed to load summary documents at NetworkCache. The error message was:", errMsg, ex);
            return new LorsaRio.Models.BusinessEntity.ListResponse<PolicyDocumentModel>()
            {
                Successful = false,
                Messages = new List<string>() { errMsg },
                Items = new List<PolicyDocumentModel>()
            };
        }

        public async Task<LorsaRio.Models.BusinessEntity.ListResponse<HistoricPaymentModel>> GetPaymentHistoryAsync(string PolicyNumber)
        {
            await CheckFeatureFlag();
            await GetPaymentHistorySemaphore.WaitAsync();

            LorsaRio.Models.BusinessEntity.ListResponse<HistoricPaymentModel> response = null;

            try
            {
                string Key = $"PaymentHistory-{PolicyNumber}";

                var cached = await getCache<LorsaRio.Models.BusinessEntity.ListResponse<HistoricPaymentModel>>(Key);

                if (_useCache && cached != null)
                {
                    response = cached;
                }
                else
                {
                    response = await _paymentHistoryService.GetPaymentHistoryAsync(PolicyNumber);
                    if (_useCache && (response?.Successful??false))
                    {
                        saveCache(response, Key);
                    }
                    else if (!(response?.Successful??false))
                    {
                        var errMsg = response?.Messages != null && response.Messages.Count > 0 ? response.Messages[0] : "No message was returned from the Shared Client.";
                        response = PaymentHistoryFailure(errMsg);
                    }
                }
            }
            catch (Exception ex)
            {
                response = PaymentHistoryFailure(ex.Message, ex);
            }
            finally
            {
                GetPaymentHistorySemaphore.Release();
            }

            return response;
        }

        /// <summary>
        /// Builds the same shape of failure response as the documents path, with one message and an
        /// empty Items list.
        /// </summary>
        private LorsaRio.Models.BusinessEntity.ListResponse<HistoricPaymentModel> PaymentHistoryFailure(string errMsg, Exception ex = null)
        { 
            return new LorsaRio.Models.BusinessEntity.ListResponse<HistoricPaymentModel>()
            {
                Successful = false,
                Messages = new List<string>() { errMsg },
                Items = new List<HistoricPaymentModel>()
            };
        }

        public async Task<ValueResponse<ReinstatementDetailsModel>> GetReinstatementDetailsAsync(string policyNumber)
        { 
            // Validation happens before the feature check and the semaphore, so an empty number
            // returns a failure at once.
            if(string.IsNullOrEmpty(policyNumber))
            {
                return ReinstatementDetailsFailure("Policy Number cannot be empty.");
            }
            else if(policyNumber.Length > 10)
            {
                // Only the first ten characters are used for both the key and the service call;
                // for example, "ABCDEFGHIJKL" becomes "ABCDEFGHIJ", so longer numbers sharing that
                // prefix share one cache entry.
                policyNumber = policyNumber.Substring(0, 10);
            }

            await CheckFeatureFlag();
            await GetReinstatementDetailsSemaphore.WaitAsync();

            ValueResponse<ReinstatementDetailsModel> response = null;

            try
            {
                string Key = $"ReinstatementDetails-{policyNumber}";

                var cached = await getCache<ValueResponse<ReinstatementDetailsModel>>(Key);

                if (_useCache && cached != null)
                {
                    response = cached;
                }
                else
                {
                    response = await _reinstatementDetailsService.GetReinstatementDetailsAsync(policyNumber);

                    if (_useCache && (response?.Successful??false))
                    {
                        saveCache(response, Key);
                    }
                    else if (!(response?.Successful??false))
                    {
                        var errMsg = response?.Messages != null && response.Messages.Count > 0 ? response.Messages[0] : "No message was returned from the Shared Client.";
                        response = ReinstatementDetailsFailure(errMsg);
                    }
                }
            }
            catch (Exception ex)
            {
                response = ReinstatementDetailsFailure(ex.Message, ex);
            }
            finally
            {
                GetReinstatementDetailsSemaphore.Release();
            }

            return response;
        }

        private ValueResponse<ReinstatementDetailsModel> ReinstatementDetailsFailure(string errMsg, Exception ex = null)
        {
            ProcessError("Failed to load reinstatement details at NetworkCache. The error message was:", errMsg, ex);

            return new ValueResponse<ReinstatementDetailsModel>()
            {
                Successful = false,
                Messages = new List<string>() { errMsg }
            };
        }

        private async Task CheckFeatureFlag()
        {
            if(_alreadyCheckedFeatureFlag)
            {
                return;
            }

            _alreadyCheckedFeatureFlag = true;

            // The feature's meaning is inverted: when it is enabled, caching is off.
            var dontUseCache = await _featureManager.IsEnabledAsync("DontUseNetworkCache");
            _useCache = !dontUseCache;
        }

        /// <summary>
        /// Returns null for the reference response types used here on a miss, on an expired entry
        /// or when caching is off, since Convert.ChangeType turns a null value into null for
        /// reference types.
        /// </summary>
        async Task<T> getCache<T>(string Key) where T : new()
        {
            if (!_useCache)
            {
                return (T)Convert.ChangeType(null, typeof(T));
            }

            object result = null;

            // isCacheExpired also evicts a stale entry, so an expired value is never returned.
            if (await isCacheExpired(Key) == false)
            {
                if (_cache.TryGetValue(Key, out result))
                {
                    return (T)Convert.ChangeType(result, typeof(T));
                }
            }
            
            return (T)Convert.ChangeType(result, typeof(T));
        }

        /// <summary>
        /// The default TTL is uint.MaxValue milliseconds, 4,294,967,295 ms or about 49.7 days, so
        /// entries saved by the getters in practice last until they are cleared.
        /// </summary>
        void saveCache(object Data, string Key, uint TtlMilliseconds = uint.MaxValue)
        {
            if(!_useCache)
            {
                return;
            }

            _cache[Key] = Data;
            // Expiry uses local DateTime.Now, matching the comparisons in isCacheExpired and
            // ClearAllExpiredCache.
            _cacheExpireTimes[Key] = DateTime.Now.AddMilliseconds(TtlMilliseconds);
        }

        async Task<bool> isCacheExpired(string Key)
        {
            if(!_useCache)
            {
                return true;
            }

            // Each lookup first sweeps every expired entry, so the cost of a lookup grows with the
            // number of cached keys.
            await ClearAllExpiredCache();

            var key = _cacheExpireTimes.ContainsKey(Key);
            // A key counts as expired when it has no expiry record or its time is now or earlier;
            // both halves of the entry are removed before true is returned.
            if (!key || _cacheExpireTimes[Key] <= DateTime.Now)
            {
                object Result;
                _cache.TryRemove(Key, out Result);

                if(key)
                {
                    DateTime OutResult;
                    _cacheExpireTimes.TryRemove(Key, out OutResult);
                }

                return true;
            }
            return false;
        }

        async Task ClearAllExpiredCache()
        {
            if(!_useCache)
            {
                return;
            }

            await ClearCacheSemaphore.WaitAsync();
            try
            {
                var now = DateTime.Now;
                // ConcurrentDictionary.Keys returns a snapshot, so removing entries inside this
                // loop is allowed.
                foreach (var key in _cache.Keys)
                {
                    var IsCacheExpireTimeFound = _cacheExpireTimes.TryGetValue(key, out var expireTime);
                    var IsCacheFound = _cache.TryGetValue(key, out var cache);

                    // An entry missing either its value or its expiry time is treated as expired,
                    // which brings the two dictionaries back in step.
                    if (IsCacheExpireTimeFound == false || IsCacheFound == false || expireTime <= now)
                    {
                        if (IsCacheFound)
                        {
                            object Result;
                            _cache.TryRemove(key, out Result);
                        }

                        if (IsCacheExpireTimeFound)
                        {
                            DateTime OutResult;
                            _cacheExpireTimes.TryRemove(key, out OutResult);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _loggingService.LogException(ex);
            }
            finally
            {
                ClearCacheSemaphore.Release();
            }
        }

        private void ProcessError(string msgPrefix, string errMsg, Exception ex)
        {
            // The prefix and message are joined with a space; any original exception becomes the
            // inner exception, so its details stay in the log.
            string msg = $"{msgPrefix} {errMsg}";

            if (ex == null)
            {
                ex = new Exception(msg);
            }
            else
            {
                ex = new Exception(msg, ex);
            }

            _loggingService.LogException(ex);
        }
    }
}
