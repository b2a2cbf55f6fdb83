// Stand-in for Akavache's BlobCache (Akavache, Akavache.Sqlite3): an in-memory key/value store of
// objects serialized with Json.NET, with the calls LocalStateManager and App make. A missing key fails
// with KeyNotFoundException, as Akavache's does.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
using System.Text;
using Newtonsoft.Json;

namespace Akavache
{
    public static class BlobCache
    {
        public static string ApplicationName { get; set; }

        public static InMemoryBlobCache Secure { get; } = new InMemoryBlobCache();
    }

    public static class Registrations
    {
        public static void Start(string applicationName) => BlobCache.ApplicationName = applicationName;
    }

    public class InMemoryBlobCache
    {
        readonly ConcurrentDictionary<string, byte[]> entries = new ConcurrentDictionary<string, byte[]>();

        public IObservable<byte[]> Get(string key) =>
            entries.TryGetValue(key, out var data)
                ? Observable.Return(data)
                : Observable.Throw<byte[]>(new KeyNotFoundException($"The given key '{key}' was not present in the cache."));

        public IObservable<T> GetObject<T>(string key) =>
            Get(key).Select(data => JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(data)));

        public IObservable<Unit> InsertObject<T>(string key, T value)
        {
            entries[key] = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value));
            return Observable.Return(Unit.Default);
        }

        public IObservable<Unit> Invalidate(string key)
        {
            entries.TryRemove(key, out _);
            return Observable.Return(Unit.Default);
        }

        public IObservable<Unit> InvalidateAll()
        {
            entries.Clear();
            return Observable.Return(Unit.Default);
        }
    }
}

namespace Akavache.Sqlite3
{
    // The app imports this namespace (MauiProgram) but calls nothing from it.
    static class NamespaceMarker { }
}
