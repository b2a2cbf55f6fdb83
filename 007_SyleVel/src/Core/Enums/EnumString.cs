/*
 * Subclasses pass their text to the protected constructor, and every comparison member reads only
 * that stored string, so two instances of different subclasses with the same text are equal.
 */
using System;

namespace SyleVel.Core.Enums
{
    /// <summary>
    /// Base of the string "enums": a type-safe wrapper of one stored string. Equality, hashing
    /// and ordering go by that string (ordinal, case-sensitive).
    /// </summary>
    public abstract class EnumString : IEquatable<EnumString>, IComparable<EnumString>, IComparable
    {
        private readonly string m_value;

        protected EnumString(string value)
        {
            m_value = value;
        }

        public override string ToString()
        {
            return m_value;
        }

        public bool Equals(EnumString other)
        {
            return other is not null && string.Equals(m_value, other.m_value, StringComparison.Ordinal);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as EnumString);
        }

        public static bool operator ==(EnumString left, EnumString right)
        {
            // Two nulls are equal; null on one side only is unequal.
            return left is null ? right is null : left.Equals(right);
        }

        public static bool operator !=(EnumString left, EnumString right)
        {
            return !(left == right);
        }

        public override int GetHashCode()
        {
            // A null stored string hashes to 0, consistent with Equals treating two null-valued
            // instances as equal.
            return m_value == null ? 0 : StringComparer.Ordinal.GetHashCode(m_value);
        }

        public int CompareTo(EnumString other)
        {
            // A null other counts as a null string, which CompareOrdinal sorts first; an argument
            // that is not an EnumString arrives here as null too.
            return string.CompareOrdinal(m_value, other?.m_value);
        }

        int IComparable.CompareTo(object obj)
        {
            return CompareTo(obj as EnumString);
        }
    }
}
