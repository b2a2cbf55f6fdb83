/*
 * Holds one state contract read from an XML model row, with its id and expiration date.
 * IsValidElement accepts only a ModelBase element whose Type attribute is AgtStContract, ignoring
 * case. ParseXml builds a StateContract only for such rows and returns null otherwise, and the XML
 * constructor checks again before it reads the _ID and _ExpDate child values.
 */
using System;
using System.Xml.Linq;
using SyleVel.Extensions;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace SyleVel.Models.Agency
{
    /// <summary>
    /// One state contract of an underwriting year, keyed by its Id.
    /// </summary>
    [DataContract( Namespace = "http://SyleVel.Models/Agency/" )]
    [Serializable]
    public class StateContract
        : Root
    {
        public StateContract( )
        {
        }

        protected StateContract(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        internal StateContract( XElement xml )
            : this( )
        {
            // Because the constructor repeats the check, an element of another type yields a
            // StateContract with default values instead of failing.
            if ( StateContractExtensions.IsValidElement( xml ) )
            {
                // When the parse yields no value, GetValueOrDefault leaves Id at 0 and, on the
                // next line, ExpirationDate at DateTime.MinValue.
                Id = xml.Elements( "_ID" ).FirstValue( ).ParseBy<Int32>( Int32.TryParse ).GetValueOrDefault( );
                ExpirationDate = xml.Elements( "_ExpDate" ).FirstValue( ).ParseBy<DateTime>( DateTime.TryParse ).GetValueOrDefault( );
            }
        }

        [DataMember]
        [JsonProperty("StContractID")]
        public int Id { get; set; }
        [DataMember]
        [JsonProperty("ExpDate")]
        public DateTime ExpirationDate { get; set; }
    }

    public static class StateContractExtensions
    {
        public static StateContract ParseXml( XElement xml )
        {
            if ( IsValidElement( xml ) )
            {
                return new StateContract( xml );
            }
            return null;
        }

        internal static bool IsValidElement( XElement xml )
        {
            return (
            string.Equals( xml.Name.LocalName, "ModelBase", StringComparison.OrdinalIgnoreCase )
            && string.Equals( xml.AttributeValue( "Type" ), "AgtStContract", StringComparison.OrdinalIgnoreCase )
            );
        }
    }
}
