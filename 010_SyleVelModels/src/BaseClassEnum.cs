/*
 * Provides a class-based enumeration: a subclass declares its values as public static readonly
 * fields of its own type, and each value's integer EnumId drives equality, hashing and ordering.
 * Initialize reflects over those fields and builds a case-insensitive string lookup. Keys come
 * from properties marked EnumConversionProperty, or else from ToString or the field name. Parse,
 * the implicit string conversion and Items all read that lookup, so Initialize must have run for T
 * before any of them.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Collections.Concurrent;

namespace SyleVel.Models
{
	/// <summary>
	/// This class gives a more robust enum type that can be extended dynamically.
	/// </summary>
	/// <example> 
	/// public sealed class PaymentType : BaseClassEnum&lt;PaymentType&gt; <br />
	/// { <br />
	///     public static readonly PaymentType PayPal = new PaymentType(0); <br />
	///     public static readonly PaymentType CreditCard = new PaymentType(1); <br />
	/// } <br />
	/// </example>
	[Serializable]
	[DataContract(Namespace = "http://SyleVel.Models/")]
	[TypeConverter(typeof(BaseClassEnumConverter))]
	public abstract class BaseClassEnum<T> : IComparable where T : BaseClassEnum<T>
	{
		#region Member Variables

		/// <summary>
		/// Static fields of a generic type exist once per closed type, so each enumeration T keeps
		/// its own counter and lookup.
		/// </summary>
		private static int s_currentIndex = 0;
		protected static ConcurrentDictionary<String, T> r_lookupDictionary;

		#endregion


		#region Constructors

		/// <summary>
		/// Builds the lookup in a local dictionary and assigns it only at the end. Example:
		/// PaymentType with fields PayPal and CreditCard and no attributed property gets keys
		/// "PayPal" and "CreditCard", and Parse("paypal") returns PayPal.
		/// </summary>
		protected static void Initialize()
		{

			// find if there's a rank attribute
			var attributedPropInfos = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(p => p.GetCustomAttributes<EnumConversionPropertyAttribute>().Count() > 0);

			Type enumType = typeof(T);

			// Only fields whose declared type is exactly T are read; fields typed as a subclass of
			// T are ignored.
			var allItems = from type in enumType.GetFields(BindingFlags.Public | BindingFlags.Static).Where(t => t.FieldType == typeof(T)).Select(t => t.GetValue(null)).Cast<T>()
							select type;

			// Keys compare with OrdinalIgnoreCase, and TryAdd keeps the first item for a key, so a
			// later item with the same string is dropped without error.
			var tempLookup = new ConcurrentDictionary<String, T>(StringComparer.OrdinalIgnoreCase);

			foreach (var enumeration in allItems)
			{
				string lookupString = null;

				if (attributedPropInfos != null && attributedPropInfos.Count() > 0) // nothing based on a certain rank
				{

					// Every attributed property adds a key for this item, and the properties are
					// visited in ascending Rank.
					foreach (PropertyInfo propInfo in attributedPropInfos.OrderBy(x => x.GetCustomAttributes<EnumConversionPropertyAttribute>().Select(a => a.Rank).FirstOrDefault()))
					{  // if there are multiple, take the property that has the lowest rank first

						lookupString = Convert.ToString(propInfo.GetValue(enumeration, null));
						tempLookup.TryAdd(lookupString, enumeration);
					}
				}
				else
				{ // if there's no rank attribute, use the enum itself.

					// Without attributes or an override, ToString falls back to the type name, so such
					// an item is keyed by the name of its field instead.
					lookupString = enumeration.ToString();
					if (lookupString != enumeration.GetType().ToString())
						tempLookup.TryAdd(lookupString, enumeration);
					else
						foreach (var field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(T) && object.ReferenceEquals(f.GetValue(null), enumeration)))
							tempLookup.TryAdd(field.Name, enumeration);
				}
			}

			r_lookupDictionary = tempLookup;
		}

		/// <summary>
		/// Keeps the counter at the highest explicit id seen, so parameterless construction
		/// continues after it: after ids 0 and 5, the next parameterless item gets 6.
		/// </summary>
		protected BaseClassEnum(int id)
		{
			if (id > s_currentIndex)
				s_currentIndex = id;
			EnumId = id;
		}

		protected BaseClassEnum()
		{
			s_currentIndex++;
			EnumId = s_currentIndex;
		}

		#endregion

		#region Properties
		/// <summary>
		/// Yields one value per key, so an item registered under several keys appears once for
		/// each.
		/// </summary>
		public static IEnumerable<T> Items
		{
			get { return r_lookupDictionary.Values; }
		}

		[DataMember]
		[Newtonsoft.Json.JsonProperty]
		public int EnumId { get; private set; }
		#endregion

		#region Methods

		/// <summary>
		/// A null operand orders before any non-null one, and two nulls or the same reference
		/// compare as 0.
		/// </summary>
		public static int Compare(BaseClassEnum<T> left, BaseClassEnum<T> right)
		{
			if (object.ReferenceEquals(left, right))
				return 0;
			if (left == null && right == null)
				return 0;
			if (left == null)
				return -1;
			if (right == null)
				return 1;

			return left.EnumId.CompareTo(right.EnumId);
		}

		public static T Parse(string value)
		{
			// Null is looked up as the empty string, because ContainsKey would throw on a null
			// key.
			value = value ?? string.Empty;
			if (!r_lookupDictionary.ContainsKey(value))
			{
				throw new ArgumentException(value + " does not exist in the Enumeration.");
			}

			return r_lookupDictionary[value];
		}

		/// <summary>
		/// Items with equal EnumId are equal even when they are different instances; GetHashCode
		/// returns EnumId to match.
		/// </summary>
		public override bool Equals(object obj)
		{
			BaseClassEnum<T> other = obj as BaseClassEnum<T>;

			if (other != null)
				return this.EnumId == other.EnumId;

			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return EnumId;
		}

		public override string ToString()
		{
			// Takes the first attributed property that reflection returns, not the lowest Rank.
			// Without one it falls back to object.ToString, which gives the full type name.
			var idPropInfo = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(p => p.GetCustomAttributes<EnumConversionPropertyAttribute>().Count() > 0).FirstOrDefault();
			if (idPropInfo != null)
				return Convert.ToString(idPropInfo.GetValue(this, null));
			return base.ToString();
		}

		public int CompareTo(object obj)
		{
			var other = obj as BaseClassEnum<T>;
			if (other != null)
				return BaseClassEnum<T>.Compare(this, other);

			throw new ArgumentException("Parameter: obj, Value: [" + Convert.ToString(obj) + "] is not an instance of " + typeof(T).Name);
		}

		#endregion

		#region Operators

		/// <summary>
		/// Does the same lookup as Parse, so a string can be assigned where a
		/// BaseClassEnum&lt;T&gt; is expected.
		/// </summary>
		public static implicit operator BaseClassEnum<T>(string value)
		{
			value = value ?? string.Empty;
			if (!r_lookupDictionary.ContainsKey(value))
			{
				throw new ArgumentException(value + " does not exist in the Enumeration.");
			}

			return r_lookupDictionary[value];
		}

		public static bool operator !=(BaseClassEnum<T> left, BaseClassEnum<T> right)
		{
			return !(left == right);
		}

		public static bool operator ==(BaseClassEnum<T> left, BaseClassEnum<T> right)
		{
			// Casting to object compares references and keeps these checks from calling this
			// operator again.
			if ((object)left != null && (object)right != null)
				return (left.EnumId == right.EnumId);

			return (object)left == (object)right;
		}

		/// <summary>
		/// The relational operators dereference both operands, so both must be non-null.
		/// </summary>
		public static bool operator <(BaseClassEnum<T> left, BaseClassEnum<T> right)
		{
			return (left.EnumId < right.EnumId);
		}

		public static bool operator <=(BaseClassEnum<T> left, BaseClassEnum<T> right)
		{
			return (left.EnumId <= right.EnumId);
		}

		public static bool operator >(BaseClassEnum<T> left, BaseClassEnum<T> right)
		{
			return (left.EnumId > right.EnumId);
		}

		public static bool operator >=(BaseClassEnum<T> left, BaseClassEnum<T> right)
		{
			return (left.EnumId >= right.EnumId);
		}

		#endregion
	}
}
