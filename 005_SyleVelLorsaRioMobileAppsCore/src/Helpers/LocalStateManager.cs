/*
 * Stores, reads, checks and deletes values by string key in Akavache's secure blob cache, and
 * never lets a cache error reach the caller. Delete, clear and set failures go to the injected
 * logging service, while a failed read returns the type's default and a failed existence check
 * returns false.
 */
using System.Reactive.Linq;
using Akavache;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers
{
    public class LocalStateManager : IStateManager
    {
        private readonly ILoggingService LoggingService;

       
        public LocalStateManager(ILoggingService l)
        {
            LoggingService = l;
        }

        public async Task DeleteAsync(string key)
        {
            try
            {
                // Removes only this key; other entries stay.
                await Akavache.BlobCache.Secure.Invalidate(key);
            }
            catch (Exception ex)
            {
                LoggingService.LogException(ex);
            }
        }

        public async Task ClearAsync()
        {
            try
            {
                await Akavache.BlobCache.Secure.InvalidateAll();
            }
            catch (Exception ex)
            {
                LoggingService.LogException(ex);
            }
        }

        /// <summary>
        /// Any failure returns default(T), so a missing key cannot be told apart from a stored
        /// default. For example, GetAsync&lt;int&gt; gives 0 and GetAsync&lt;string&gt; gives null
        /// either way.
        /// </summary>
        public async Task<T> GetAsync<T>(string key)
        {
            try
            {
                return await Akavache.BlobCache.Secure.GetObject<T>(key);
            }
            catch(Exception)
            {
                return default(T)!;
            }
        }

        public async Task<bool> HasKeyAsync(string key)
        {
            try
            {
                // Any exception, such as a lookup of an absent key, counts as absent. No logging
                // happens here.
                await Akavache.BlobCache.Secure.Get(key);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public async Task SetAsync(string key, object value)
        {
            try
            {
                await BlobCache.Secure.InsertObject(key, value);
            }
            catch (Exception ex)
            {
                LoggingService.LogException(ex);
            }
            
        }
    }
}
