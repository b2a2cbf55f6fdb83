using System.Collections.Generic;

namespace SyleVel.Extensions
{
    public static class IDictionaryExtensions
    {
        /// <summary>
        /// Add a new value to the dictionary using the specified key.  If there
        /// is an existing value already defined for the corresponding key, it will
        /// be replaced with the new value.
        /// </summary>
        /// <typeparam name="TKey">The dictionary key type.</typeparam>
        /// <typeparam name="TValue">The dictionary value type.</typeparam>
        /// <param name="dict">The dictionary instance being updated.</param>
        /// <param name="key">The dictionary key.</param>
        /// <param name="value">The value to add or update.</param>
        public static void AddOrUpdate<TKey, TValue>(this IDictionary<TKey, TValue> dict, TKey key, TValue value)
        {
            // Two lookups are made. The indexer setter alone would have the same effect on
            // IDictionary implementations that add on set.
            if (dict.ContainsKey(key))
            {
                dict[key] = value;
            }
            else
            {
                dict.Add(key, value);
            }
        }

        /// <summary>
        /// Get the existing value instance for the specified key.  If an existing value
        /// is not already defined for the key, the default value will be returned without
        /// a new instance being added to the dictionary.
        /// </summary>
        /// <typeparam name="TKey">The dictionary key type.</typeparam>
        /// <typeparam name="TValue">The dictionary value type.</typeparam>
        /// <param name="dict">The dictionary instance being updated.</param>
        /// <param name="key">The dictionary key.</param>
        /// <param name="returnDefault">Whether to return the default value if the key does not already exist.</param>
        /// <returns>An instance of the stored <typeparamref name="TValue"/> type.</returns>
        public static TValue GetOrAdd<TKey, TValue>(this IDictionary<TKey, TValue> dict, TKey key, bool returnDefault = false) where TValue : new()
        {
            TValue value = default(TValue);
            // When the key is missing and returnDefault is true, nothing is added and
            // default(TValue), e.g. null, is returned.
            if (!dict.TryGetValue(key, out value) && !returnDefault)
            {
                value = new TValue();
                dict.Add(key, value);
            }
            return value;
        }
    }
}
