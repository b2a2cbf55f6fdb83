using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

using SyleVel.Attributes;

namespace SyleVel.Extensions
{
    /// <summary>
    /// Helpers that map enumeration values to the text and types attached to their fields, and
    /// parse that text back into values. Names are matched by declared field name, so a value with
    /// no field of its own falls back to its ToString text.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static class EnumExtensions
    {
        /// <summary>
        /// Gets the <see cref="StringValueAttribute"/>.Value of the <see cref="Enum"/> using the TypeInfo API.
        /// </summary>
        /// <param name="source">The <see cref="Enum"/> to get the string value from.</param>
        /// <returns>A string representing the value of the associated <see cref="StringValueAttribute"/> or if none exists, the ToString() value.</returns>
        /// <exception cref="ArgumentNullException">The source argument cannot be null.</exception>
        public static string GetStringValue(this Enum source)
        {
            Guard.ArgumentNotNull(source, "source");
            // A non-flags value always yields exactly one entry, so FirstOrDefault returns that
            // entry; for a flags value only the first named flag is returned.
            return source.GetStringValues().FirstOrDefault();
        }

        /// <summary>
        /// Gets the <see cref="StringValueAttribute"/>.Value of the <see cref="Enum"/> using the TypeInfo API.
        /// </summary>
        /// <param name="source">The <see cref="Enum"/> to get the string value from.</param>
        /// <returns>A string representing the value of the associated <see cref="StringValueAttribute"/> or if none exists, the ToString() value.</returns>
        /// <exception cref="ArgumentNullException">The source argument cannot be null.</exception>
        public static IEnumerable<string> GetStringValues(this Enum source)
        {
            Guard.ArgumentNotNull(source, "source");
            // For a flags enum, ToString joins the set flags with ", ", so Red | Blue gives "Red,
            // Blue" and splitting on ',' gives "Red" and " Blue". A value matching no flag
            // combination formats as a number and is kept as one piece.
            var stringValues = HasFlagsAttribute(source.GetType()) ? source.ToString().Split(new char[] { ',' }) : new string[] { source.ToString() };
            var results = new List<string>();
            // ExTrim strips the space left after each comma so that the piece matches a declared
            // field name.
            foreach (var stringValue in stringValues.Select(x => x.ExTrim()))
            {
                StringValueAttribute attribute = null;
                // A numeric piece (an undefined value) finds no field, so the raw text is returned
                // in its place.
                var fieldInfo = source.GetType().GetTypeInfo().GetDeclaredField(stringValue);
                if (fieldInfo != null)
                {
                    attribute = fieldInfo.GetCustomAttribute<StringValueAttribute>();
                }
                // The fallback is the trimmed piece, not the whole ToString text, so every flag
                // contributes its own entry.
                results.Add(attribute == null ? stringValue : attribute.Value);
            }
            return results.ToArray();
        }

        /// <summary>
        /// Gets the <see cref="DescriptionAttribute"/>.Description of the <see cref="Enum"/> using the TypeInfo API.
        /// If no <see cref="DescriptionAttribute"/> exists, resort to using the <see cref="StringValueAttribute"/>.Value 
        /// Failing that, the ToString() value will be returned.
        /// </summary>
        /// <param name="source">The <see cref="Enum"/> to get the description value from.</param>
        /// <returns>A string representing the description of the associated field.</returns>
        /// <exception cref="ArgumentNullException">The source argument cannot be null.</exception>
        public static string GetDescriptionOrStringValue(this Enum source)
        {
            Guard.ArgumentNotNull(source, "source");
            return source.GetDescriptionOrStringValues().FirstOrDefault();
        }

        /// <summary>
        /// Gets the <see cref="DescriptionAttribute"/>.Description of the <see cref="Enum"/> using the TypeInfo API.
        /// If no <see cref="DescriptionAttribute"/> exists, resort to using the <see cref="StringValueAttribute"/>.Value 
        /// Failing that, the ToString() value will be returned.
        /// </summary>
        /// <param name="source">The <see cref="Enum"/> to get the description value from.</param>
        /// <returns>A string representing the description of the associated field.</returns>
        /// <exception cref="ArgumentNullException">The source argument cannot be null.</exception>
        public static IEnumerable<string> GetDescriptionOrStringValues(this Enum source)
        {
            Guard.ArgumentNotNull(source, "source");
            var stringValues = HasFlagsAttribute(source.GetType()) ? source.ToString().Split(new char[] { ',' }) : new string[] { source.ToString() };
            var results = new List<string>();
            foreach (var stringValue in stringValues.Select(x => x.ExTrim()))
            {
                DescriptionAttribute attribute = null;
                StringValueAttribute stringAttribute = null;
                var fieldInfo = source.GetType().GetTypeInfo().GetDeclaredField(stringValue);
                if (fieldInfo != null)
                {
                    attribute = fieldInfo.GetCustomAttribute<DescriptionAttribute>();
                    stringAttribute = fieldInfo.GetCustomAttribute<StringValueAttribute>();
                }
                // With no description, the fallback is the string value of this piece, so every
                // undescribed flag contributes its own entry.
                results.Add(attribute != null ? attribute.Description : stringAttribute != null ? stringAttribute.Value : stringValue);
            }
            return results.ToArray();
        }

        /// <summary>
        /// Gets the <see cref="Attributes.ValueTypeAttribute"/>.Value of the <see cref="Enum"/> using the TypeInfo API.
        /// </summary>
        /// <param name="source">The <see cref="Enum"/> to get the value type from.</param>
        /// <returns>The value type of the associated field.</returns>
        /// <exception cref="ArgumentNullException">The source argument cannot be null.</exception>
        public static Type GetValueType(this Enum source)
        {
            Guard.ArgumentNotNull(source, "source");
            return source.GetValueTypes().FirstOrDefault();
        }

        /// <summary>
        /// Gets the <see cref="Attributes.ValueTypeAttribute"/>.Value of the <see cref="Enum"/> using the TypeInfo API.
        /// </summary>
        /// <param name="source">The <see cref="Enum"/> to get the value type from.</param>
        /// <returns>A collection of the value types of the associated fields.</returns>
        /// <exception cref="ArgumentNullException">The source argument cannot be null.</exception>
        public static IEnumerable<Type> GetValueTypes(this Enum source)
        {
            Guard.ArgumentNotNull(source, "source");
            var stringValues = HasFlagsAttribute(source.GetType()) ? source.ToString().Split(new char[] { ',' }) : new string[] { source.ToString() };
            var results = new List<Type>();
            // Unlike the text lookups there is no fallback here, so flags without a
            // ValueTypeAttribute add nothing. The result can be shorter than the number of flags,
            // or empty, and then GetValueType returns null.
            foreach (var stringValue in stringValues.Select(x => x.ExTrim()))
            {
                ValueTypeAttribute attribute = null;
                var fieldInfo = source.GetType().GetTypeInfo().GetDeclaredField(stringValue);
                if (fieldInfo != null)
                {
                    attribute = fieldInfo.GetCustomAttribute<ValueTypeAttribute>();
                }
                if (attribute != null)
                {
                    results.Add(attribute.Value);
                }
            }
            return results.ToArray();
        }

        /// <summary>
        /// Parses the <see cref="DescriptionAttribute"/>.Description of an enumeration
        /// </summary>
        /// <typeparam name="T">The enumeration type</typeparam>
        /// <typeparam name="R">The type of the matching fields</typeparam>
        /// <param name="description">The description</param>
        /// <param name="ignoreCase"><c>true</c> to ignore case; <c>false</c> to regard case.</param>
        /// <returns>An enumeration value from its <see cref="DescriptionAttribute"/>.Description</returns>
        public static R ParseByDescription<T, R>(string description, bool ignoreCase)
        {
            Type type = typeof(T);
            var comparer = ignoreCase ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal;

            // GetFields returns public fields only, and the FieldType filter keeps the enum
            // members of T while leaving out the instance value__ field. Fields are tried in
            // declaration order, and the first match wins.
            foreach (var field in type.GetFields().Where(x => x.IsStatic && x.FieldType == typeof(R)))
            {
                DescriptionAttribute attribute = null;
                attribute = field.GetCustomAttribute<DescriptionAttribute>();

                // A field that has a description is matched only on that description; its field
                // name is never tried. A field without one is matched on its name.
                if (attribute != null)
                {
                    if (!comparer.Equals(attribute.Description, description))
                    {
                        continue;
                    }
                    // The cast to R fails at run time unless R is the field type, which the filter
                    // above guarantees.
                    return (R)field.GetValue(null);

                }
                if (comparer.Equals(field.Name, description))
                {
                    return (R)field.GetValue(null);
                }
            }
            // Braces are doubled so that the message shows the description inside literal braces,
            // e.g. "Description {Red} Not Found".
            throw new ArgumentException(string.Format("Description {{{0}}} Not Found", description), "description");
        }


        /// <summary>
        /// Parses the <see cref="DescriptionAttribute"/>.Description of an enumeration
        /// </summary>
        /// <typeparam name="T">The enumeration type</typeparam>
        /// <param name="description">The description</param>
        /// <param name="ignoreCase"><c>true</c> to ignore case; <c>false</c> to regard case.</param>
        /// <returns>An enumeration value from its <see cref="DescriptionAttribute"/>.Description</returns>
        public static T ParseByDescription<T>(string description, bool ignoreCase)
        {
            Type type = typeof(T);
            var comparer = ignoreCase ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal;

            // Without a type filter this relies on value__ being an instance field; any public
            // static field on T must be castable to T.
            foreach (var field in type.GetFields().Where(x => x.IsStatic))
            {
                DescriptionAttribute attribute = null;
                attribute = field.GetCustomAttribute<DescriptionAttribute>();

                if (attribute != null)
                {
                    if (!comparer.Equals(attribute.Description, description))
                    {
                        continue;
                    }
                    return (T)field.GetValue(null);

                }
                if (comparer.Equals(field.Name, description))
                {
                    return (T)field.GetValue(null);
                }
            }
            throw new ArgumentException(string.Format("Description {{{0}}} Not Found", description), "description");
        }




        /// <summary>
        /// Parses the <see cref="StringValueAttribute"/>.Value of an enumeration
        /// </summary>
        /// <typeparam name="T">The enumeration type</typeparam>
        /// <typeparam name="R">The type of the matching fields</typeparam>
        /// <param name="value">The value</param>
        /// <param name="ignoreCase"><c>true</c> to ignore case; <c>false</c> to regard case.</param>
        /// <returns>An enumeration value from its <see cref="StringValueAttribute"/>.Value</returns>
        public static R ParseByStringValue<T, R>(string value, bool ignoreCase)
        {
            Type type = typeof(T);
            var comparer = ignoreCase ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal;

            foreach (var field in type.GetFields().Where(x => x.IsStatic && x.FieldType == typeof(R)))
            {
                StringValueAttribute attribute = null;
                attribute = field.GetCustomAttribute<StringValueAttribute>();

                if (attribute != null)
                {
                    if (!comparer.Equals(attribute.Value, value))
                    {
                        continue;
                    }
                    return (R)field.GetValue(null);

                }
                if (comparer.Equals(field.Name, value))
                {
                    return (R)field.GetValue(null);
                }
            }
            // The parameter name is reported as "description" even though this overload's
            // parameter is called value.
            throw new ArgumentException(string.Format("String Value {{{0}}} Not Found", value), "description");
        }

        /// <summary>
        /// Parses the <see cref="StringValueAttribute"/>.Value of an enumeration
        /// </summary>
        /// <typeparam name="T">The enumeration type</typeparam>
        /// <param name="value">The value</param>
        /// <param name="ignoreCase"><c>true</c> to ignore case; <c>false</c> to regard case.</param>
        /// <returns>An enumeration value from its <see cref="StringValueAttribute"/>.Value</returns>
        public static T ParseByStringValue<T>(string value, bool ignoreCase)
        {
            Type type = typeof(T);
            var comparer = ignoreCase ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal;

            foreach (var field in type.GetFields().Where(x => x.IsStatic))
            {
                StringValueAttribute attribute = null;
                attribute = field.GetCustomAttribute<StringValueAttribute>();

                if (attribute != null)
                {
                    if (!comparer.Equals(attribute.Value, value))
                    {
                        continue;
                    }
                    return (T)field.GetValue(null);

                }
                if (comparer.Equals(field.Name, value))
                {
                    return (T)field.GetValue(null);
                }
            }
            throw new ArgumentException(string.Format("String Value {{{0}}} Not Found", value), "description");
        }


        /// <summary>
        /// Parses the <see cref="StringValueAttribute"/>.Value of an enumeration
        /// </summary>
        /// <typeparam name="T">The enumeration type</typeparam>
        /// <param name="stringValue">String value, case sensitive</param>
        /// <param name="enumValue">When found, the enumeration value; otherwise a default value</param>
        /// <returns>True if found, false otherwise</returns>
        public static bool TryParseByStringValueCaseSensitive<T>(string stringValue, out T enumValue)
        {
            return TryParseByStringValue<T>(stringValue, false, out enumValue);
        }

        /// <summary>
        /// Parses the <see cref="StringValueAttribute"/>.Value of an enumeration
        /// </summary>
        /// <typeparam name="T">The enumeration type</typeparam>
        /// <param name="stringValue">String value</param>
        /// <param name="enumValue">When found, the enumeration value; otherwise a default value</param>
        /// <returns>True if found, false otherwise</returns>
        public static bool TryParseByStringValue<T>(string stringValue, out T enumValue)
        {
            // This overload ignores case. Use the CaseSensitive variant for an ordinal match.
            return TryParseByStringValue<T>(stringValue, true, out enumValue);
        }

        /// <summary>
        /// Parses the <see cref="StringValueAttribute"/>.Value of an enumeration
        /// </summary>
        /// <typeparam name="T">The enumeration type</typeparam>
        /// <param name="stringValue">String value</param>
        /// <param name="ignoreCase"><c>true</c> to ignore case; <c>false</c> to regard case.</param>
        /// <param name="enumValue">When found, the enumeration value; otherwise a default value</param>
        /// <returns>True if found, false otherwise</returns>
        public static bool TryParseByStringValue<T>(string stringValue, bool ignoreCase, out T enumValue)
        {
            Type type = typeof(T);
            var comparer = ignoreCase ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal;

            // A null stringValue only matches an attribute whose Value is null, because both
            // comparers treat two nulls as equal.
            foreach (var field in type.GetFields().Where(x => x.IsStatic))
            {
                StringValueAttribute attribute = null;
                attribute = field.GetCustomAttribute(typeof(StringValueAttribute)) as StringValueAttribute;

                if (attribute != null)
                {
                    if (!comparer.Equals(attribute.Value, stringValue))
                    {
                        continue;
                    }
                    enumValue = (T)field.GetValue(null);
                    return true;
                }
                if (comparer.Equals(field.Name, stringValue))
                {
                    enumValue = (T)field.GetValue(null);
                    return true;
                }
            }
            // On failure enumValue is default(T), which for an enum is the value 0 whether or not
            // 0 is declared.
            enumValue = default(T);
            return false;
        }

        /// <summary>
        /// Parses the <see cref="DescriptionAttribute"/>.Description of an enumeration
        /// </summary>
        /// <typeparam name="T">The enumeration type</typeparam>
        /// <param name="description">The description, case sensitive</param>
        /// <param name="enumValue">When found, the enumeration value; otherwise a default value</param>
        /// <returns>True if found, false otherwise</returns>
        public static bool TryParseByDescriptionCaseSensitive<T>(string description, out T enumValue)
        {
            return TryParseByDescription<T>(description, false, out enumValue);
        }

        /// <summary>
        /// Parses the <see cref="DescriptionAttribute"/>.Description of an enumeration
        /// </summary>
        /// <typeparam name="T">The enumeration type</typeparam>
        /// <param name="description">The description</param>
        /// <param name="enumValue">When found, the enumeration value; otherwise a default value</param>
        /// <returns>True if found, false otherwise</returns>
        public static bool TryParseByDescription<T>(string description, out T enumValue)
        {
            return TryParseByDescription<T>(description, true, out enumValue);
        }

        /// <summary>
        /// Parses the <see cref="DescriptionAttribute"/>.Description of an enumeration
        /// </summary>
        /// <typeparam name="T">The enumeration type</typeparam>
        /// <param name="description">The description</param>
        /// <param name="ignoreCase"><c>true</c> to ignore case; <c>false</c> to regard case.</param>
        /// <param name="enumValue">When found, the enumeration value; otherwise a default value</param>
        /// <returns>True if found, false otherwise</returns>
        public static bool TryParseByDescription<T>(string description, bool ignoreCase, out T enumValue)
        {
            Type type = typeof(T);
            var comparer = ignoreCase ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal;

            foreach (var field in type.GetFields().Where(x => x.IsStatic))
            {
                DescriptionAttribute attribute = null;
                attribute = field.GetCustomAttribute(typeof(DescriptionAttribute)) as DescriptionAttribute;

                if (attribute != null)
                {
                    if (!comparer.Equals(attribute.Description, description))
                    {
                        continue;
                    }
                    enumValue = (T)field.GetValue(null);
                    return true;
                }
                if (comparer.Equals(field.Name, description))
                {
                    enumValue = (T)field.GetValue(null);
                    return true;
                }
            }
            enumValue = default(T);
            return false;
        }

        /// <summary>
        /// Decides whether ToString can produce a comma-separated list of flags that must be split.
        /// </summary>
        private static bool HasFlagsAttribute(Type type)
        {
            return type.GetTypeInfo()
                .GetCustomAttributes<FlagsAttribute>()
                .Any();
        }
    }
}
