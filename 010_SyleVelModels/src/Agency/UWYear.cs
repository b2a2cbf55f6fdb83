/*
 * An underwriting-year record that owns its state contracts in a dictionary keyed by
 * StateContract.Id. The XML constructor reads the scalar fields and finds the first Collection
 * child whose Name attribute is _StContracts. It then parses every ModelBase beneath that
 * collection through StateContractExtensions.ParseXml and keeps the non-null results.
 * CurrentStateContract picks the contract with the latest ExpirationDate each time it is read, so
 * it reflects the dictionary's contents at that moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SyleVel.Extensions;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace SyleVel.Models.Agency
{
    [DataContract( Namespace = "http://SyleVel.Models/Agency/" )]
    [Serializable]
    public class UWYear
        : Root
    {
        public UWYear( )
        {
            // Created here so that the XML constructor, which chains to this one, can add to it;
            // the property's setter is private.
            this.StateContracts = new Dictionary<Int32, StateContract>( );
        }

        protected UWYear(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }

        internal UWYear( XElement xml )
            : this( )
        {
            if ( UWYearExtensions.IsValidElement( xml ) )
            {
                Id = xml.Elements( "_ID" ).FirstValue( ).ParseBy<Int32>( Int32.TryParse ).GetValueOrDefault( );
                // These dates are not nullable: a date that ParseBy cannot produce becomes
                // DateTime.MinValue through GetValueOrDefault.
                ExpirationDate = xml.Elements( "_ExpDate" ).FirstValue( ).ParseBy<DateTime>( DateTime.TryParse ).GetValueOrDefault( );
                ProgramId = xml.Elements( "_ProgID" ).FirstValue( ).ParseBy<Int32>( Int32.TryParse ).GetValueOrDefault( );
                EffectiveDate = xml.Elements( "_EffDate" ).FirstValue( ).ParseBy<DateTime>( DateTime.TryParse ).GetValueOrDefault( );
                UnderWritingYear = xml.Elements( "_UWYear" ).FirstValue( );

                // Only the first matching collection is read, and the Name match ignores case.
                var stateContractsCollection = xml.Elements( "Collection" ).Where( x => string.Equals( x.AttributeValue( "Name" ), "_StContracts", StringComparison.OrdinalIgnoreCase ) ).FirstOrDefault( );

                if ( stateContractsCollection != null )
                {
                    // Descendants walks every nested ModelBase at any depth, not only direct
                    // children, so each one is offered to the parser.
                    foreach ( var stateContractXml in stateContractsCollection.Descendants( "ModelBase" ) )
                    {
                        var stateContract = StateContractExtensions.ParseXml( stateContractXml );

                        if ( stateContract != null )
                        {
                            // Dictionary.Add throws ArgumentException if two contracts share an
                            // Id, which aborts the whole UWYear load.
                            StateContracts.Add( stateContract.Id, stateContract );
                        }
                    }
                }
            }
        }


        #region CONVENIENCE PROPERTIES

        /// <summary>
        /// The current (most recent) year state contract
        /// </summary>
        [IgnoreDataMember]
        public StateContract CurrentStateContract
        {
            get
            {
                // Sorts by expiration date, newest first, so a contract expiring later than
                // another wins. Ties keep dictionary enumeration order, and an empty dictionary
                // gives null. IgnoreDataMember keeps this computed value out of data-contract
                // output.
                return this.StateContracts
                          .OrderByDescending( x => x.Value.ExpirationDate )
                          .Select( x => x.Value )
                          .FirstOrDefault( );
            }
        }
        #endregion CONVENIENCE PROPERTIES

        #region PUBLIC PROPERTIES

        [DataMember]
        [JsonProperty("UWYearID")]
        public int Id { get; set; }
        [DataMember]
        [JsonProperty("ExpDate")]
        public DateTime ExpirationDate { get; set; }
        [DataMember]
        [JsonProperty("EffDate")]
        public DateTime EffectiveDate { get; set; }
        [DataMember]
        [JsonProperty( "ProgID" )]
        public int ProgramId { get; set; }
        [DataMember]
        [JsonProperty("UWYear")]
        public string UnderWritingYear { get; set; }

        [DataMember]
        public Dictionary<int, StateContract> StateContracts { get; private set; }
        #endregion PUBLIC PROPERTIES
    }

    public static class UWYearExtensions
    {
        public static UWYear ParseXml( XElement xml )
        {
            if ( IsValidElement( xml ) )
            {
                return new UWYear( xml );
            }
            return null;
        }

        internal static bool IsValidElement( XElement xml )
        {
            return (
            string.Equals( xml.Name.LocalName, "ModelBase", StringComparison.OrdinalIgnoreCase )
            && string.Equals( xml.AttributeValue( "Type" ), "AgtUWYear", StringComparison.OrdinalIgnoreCase )
            );
        }
    }
}
