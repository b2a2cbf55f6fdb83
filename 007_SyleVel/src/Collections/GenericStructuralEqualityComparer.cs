using System.Collections.Generic;

namespace SyleVel.Collections
{
    /// <summary>
    /// Represents a structural generic class that can compare two objects of specified type for structural equality.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class GenericStructuralEqualityComparer<T> : IEqualityComparer<T> where T : System.Collections.IStructuralEquatable
    {
        /// <summary>
        /// Determines whether the specified objects are equal.
        /// </summary>
        /// <param name="x">The first object to compare.</param>
        /// <param name="y">The second object to compare.</param>
        /// <returns>
        /// true if the specified objects are equal; otherwise, false.
        /// </returns>
        public bool Equals(T x, T y)
        {
            // Two arrays with equal elements compare equal even though they are different
            // instances.
            return System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(x, y);
        }

        /// <summary>
        /// Returns a hash code for the specified object.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object"></see> for which a hash code is to be returned.</param>
        /// <returns>
        /// A hash code for the specified object.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">The type of <paramref name="obj">obj</paramref> is a reference type and <paramref name="obj">obj</paramref> is null.</exception>
        public int GetHashCode(T obj)
        {
            // Hash codes follow element values, so equal contents give equal hashes. Mutating a
            // key after adding it to a hash set loses it.
            return System.Collections.StructuralComparisons.StructuralEqualityComparer.GetHashCode(obj);
        }
    }
}
