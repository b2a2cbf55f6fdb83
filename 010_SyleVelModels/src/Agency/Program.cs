using System;
using System.Xml.Linq;
using SyleVel.Extensions;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace SyleVel.Models.Agency
{
    /// <summary>
    /// One program of an agent, keyed by its Id in Agent.Programs.
    /// </summary>
    [DataContract( Namespace = "http://SyleVel.Models/Agency/" )]
    [Serializable]
    public class Program
        : Root
    {
        public Program( )
        {
        }

        protected Program(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        internal Program( XElement xml )
            : this( )
        {
            Id = xml.Elements( "_ID" ).FirstValue( ).ParseBy<Int32>( Int32.TryParse ).GetValueOrDefault( );
        }

        [DataMember]
        [JsonProperty("ProgID")]
        public int Id { get; set; }
    }

    public static class ProgramExtensions
    {
        /// <summary>
        /// Returns null for an element that is not an agent program row.
        /// </summary>
        public static Program ParseXml( this XElement xml )
        {
            if ( string.Equals( xml.Name.LocalName, "ModelBase", StringComparison.OrdinalIgnoreCase )
                && string.Equals( xml.AttributeValue( "Type" ), "AgtProgram", StringComparison.OrdinalIgnoreCase ) )
            {
                return new Program( xml );
            }
            return null;
        }
    }
}
