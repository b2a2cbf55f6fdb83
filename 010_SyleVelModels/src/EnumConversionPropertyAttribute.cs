using System;

namespace SyleVel.Models
{
 	/// <summary>
	/// Allows an instance of an enum to render a different value than its variable name.
	/// For use with the BaseClassEnum only.
	/// </summary>
    /// <example> 
    /// public class SomeEnumeration : BaseClassEnum&lt;SomeEnumeration&gt; <br />
    /// { <br />
    ///     [EnumConversionProperty] <br />
    ///     public string SomeString { get; private set; } <br />
    /// } <br />
    /// </example>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class EnumConversionPropertyAttribute : Attribute
    {
        /// <summary>
        /// Rank 0 is the default, so an unranked property sorts with any other rank-0 property.
        /// </summary>
        public EnumConversionPropertyAttribute() : this(0)
        {
        }

        /// <summary>
        /// Lower ranks are registered first in the lookup, so their values win when two properties
        /// produce the same string.
        /// </summary>
        public EnumConversionPropertyAttribute(int rank)
        {
            Rank = rank;
        }

        public int Rank { get; set; }
    }
}
