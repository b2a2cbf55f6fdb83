/*
 * Turns byte sequences into text in one of two ways: lowercase hex digits for each byte, or raw
 * byte pairs reinterpreted as UTF-16 chars. Both return null for null input.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SyleVel.Extensions
{
    [EditorBrowsable( EditorBrowsableState.Never )]
    public static class ByteCollectionExtensions
    {
        private const string c_hexFormat = "x2";

        public static string ToHexString( this IEnumerable<byte> source )
        {
            return ToHexString( source, CultureInfo.InvariantCulture );
        }
        
        public static string ToHexString( this IEnumerable<byte> source, IFormatProvider formatProvider )
        {
            if ( source == null )
            {
                return null;
            }

            StringBuilder builder = new StringBuilder();

            foreach ( var b in source )
            {
                // The "x2" format pads each byte to two digits, so 10 becomes "0a" and 255 becomes
                // "ff". The result is always twice as long as the byte count.
                builder.Append( b.ToString( c_hexFormat, formatProvider ) );
            }

            return builder.ToString();
        }
        
        public static string ConvertToString( this IEnumerable<byte> source )
        {
            if ( source == null )
            {
                return null;
            }

            // Integer division drops an odd trailing byte: 5 bytes give 2 chars, and only the
            // first 4 bytes are copied.
            var result = new char[source.Count() / 2]; //Avoid problems with data alignment

            System.Buffer.BlockCopy( source.ToArray(), 0, result, 0, result.Length * 2 );

            return new string( result );
        }
    }
}
