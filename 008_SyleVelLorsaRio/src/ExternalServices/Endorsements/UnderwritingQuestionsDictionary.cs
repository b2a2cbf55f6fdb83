/*
 * Wraps a private Dictionary of question collections keyed by string and forwards every
 * IDictionary member to it, while the JsonDictionary attribute lets Json.NET handle it as a JSON
 * object. Keys use the default string comparer, so lookups are case-sensitive.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	[JsonDictionary]
	public class UnderwritingQuestionsDictionary : IDictionary<string, UnderwritingQuestionCollection>
	{
		private readonly Dictionary<string, UnderwritingQuestionCollection> Items;

		/// <summary>
		/// Get throws KeyNotFoundException for a missing key; set adds the key or replaces its
		/// collection.
		/// </summary>
		public UnderwritingQuestionCollection this[string key]
		{
			get => Items[key];
			set => Items[key] = value;
		}

		public ICollection<string> Keys => Items.Keys;

		public ICollection<UnderwritingQuestionCollection> Values => Items.Values;

		public int Count => Items.Count;

		/// <summary>
		/// A plain Dictionary reports false here, so the wrapper is writable.
		/// </summary>
		public bool IsReadOnly => ((ICollection<KeyValuePair<string, UnderwritingQuestionCollection>>)this.Items).IsReadOnly;

		/// <summary>
		/// Throws ArgumentException if the key already exists; use the indexer to replace.
		/// </summary>
		public void Add(string key, UnderwritingQuestionCollection value)
		{
			Items.Add(key, value);
		}

		public void Add(KeyValuePair<string, UnderwritingQuestionCollection> item)
		{
			Items.Add(item.Key, item.Value);
		}

		public void Clear()
		{
			Items.Clear();
		}

		public bool Contains(KeyValuePair<string, UnderwritingQuestionCollection> item)
		{
			// The values match only when both refer to the same collection instance, since == on a
			// class without an overload compares references.
			return Items.TryGetValue(item.Key, out var value) && value == item.Value;
		}

		public bool ContainsKey(string key)
		{
			return Items.ContainsKey(key);
		}

		public void CopyTo(KeyValuePair<string, UnderwritingQuestionCollection>[] array, int arrayIndex)
		{
			((ICollection<KeyValuePair<string, UnderwritingQuestionCollection>>)this.Items).CopyTo(array, arrayIndex);
		}

		public IEnumerator<KeyValuePair<string, UnderwritingQuestionCollection>> GetEnumerator()
		{
			return Items.GetEnumerator();
		}

		public bool Remove(string key)
		{
			return Items.Remove(key);
		}

		public bool Remove(KeyValuePair<string, UnderwritingQuestionCollection> item)
		{
			return ((ICollection<KeyValuePair<string, UnderwritingQuestionCollection>>)this.Items).Remove(item);
		}

		public bool TryGetValue(string key, out UnderwritingQuestionCollection value)
		{
			return Items.TryGetValue(key, out value);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.Items.GetEnumerator();
		}

		public UnderwritingQuestionsDictionary()
		{
			this.Items = new Dictionary<string, UnderwritingQuestionCollection>();
		}
	}
}
