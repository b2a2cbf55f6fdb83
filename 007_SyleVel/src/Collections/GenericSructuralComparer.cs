using System;
using System.Collections;
using System.Collections.Generic;

namespace SyleVel.Collections
{
    /// <summary>
    /// Represents a structural generic class that can compare two objects of specified type.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class GenericSructuralComparer<T> : IComparer<T> where T : System.Collections.IStructuralComparable
    {
        /// <summary>
        /// Compares two objects and returns a value indicating whether one
        /// is less than, equal to, or greater than the other.
        /// </summary>
        /// <param name="x">The first object to compare.</param>
        /// <param name="y">The second object to compare.</param>
        /// <returns>
        /// Signed integer that indicates the relative values of <paramref name="x">x</paramref> and <paramref name="y">y</paramref>,
        /// as shown in the following table.Value Meaning Less than zero<paramref name="x"/> is less than<paramref name="y"/>.
        /// 
        /// Zero<paramref name="x"/> equals<paramref name="y"/>.
        /// 
        /// Greater than zero<paramref name="x">x</paramref> is greater than <paramref name="y">y</paramref>.
        /// </returns>
        /// <exception cref="System.ArgumentException">Neither <paramref name="x">x</paramref> nor <paramref name="y">y</paramref> implements the <see cref="System.IComparable"/> interface.<para>-or-</para><paramref name="x">x</paramref> and <paramref name="y">y</paramref> are of different types and neither one can handle comparisons with the other.</exception>
        public int Compare(T x, T y)
        {
            // Arrays are compared element by element in order, and the first unequal pair decides
            // the result. Arrays of different length throw ArgumentException.
            return System.Collections.StructuralComparisons.StructuralComparer.Compare(x, y);
        }
    }
}
