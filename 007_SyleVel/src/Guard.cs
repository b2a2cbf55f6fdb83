/*
 * Argument checks that throw ArgumentNullException for null and, for strings, an ArgumentException
 * carrying the supplied message when the value is empty or whitespace.
 */
using System;

namespace SyleVel
{
    public static class Guard
    {
        public static void ArgumentNotNull( object argumentValue, string argumentName )
        {
            if ( argumentValue == null )
            {
                throw new ArgumentNullException( argumentName );
            }
        }
        
        public static void ArgumentNotNullOrWhiteSpace( string argumentValue, string argumentName, string argumentEmpty )
        {
            if ( argumentValue == null )
            {
                throw new ArgumentNullException( argumentName );
            }

            // Null is checked first, so it yields ArgumentNullException rather than the
            // empty-value ArgumentException.
            if ( string.IsNullOrWhiteSpace( argumentValue ) )
            {
                throw new ArgumentException( argumentEmpty, argumentName );
            }
        }        
    }
}
