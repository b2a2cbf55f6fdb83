/*
 * One commission row of a state contract detail: a premium band given by BeginningPremium and
 * EndingPremium, plus an agent type, a rate type and a rate. ParseXml checks that the element is a
 * ModelBase whose Type is AgtStContractDetailDlCommission, then calls the internal constructor.
 * That constructor repeats the check before copying the underscore-prefixed child elements into
 * the properties. JsonProperty attributes give JSON the short field names, while DataContract
 * serialization keeps the property names.
 */
using System;
using System.Xml.Linq;
using SyleVel.Extensions;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace SyleVel.Models.Agency
{
    [DataContract( Namespace = "http://SyleVel.Models/Agency/" )]
    [Serializable]
    public class StateContractDetailCommission
        : Root
    {
        public StateContractDetailCommission( )
        {
        }

        protected StateContractDetailCommission(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            :base(info, context)
        {

        }

        internal StateContractDetailCommission( XElement xml )
            : this( )
        {
            if ( StateContractDetailCommissionExtensions.IsValidElement( xml ) )
            {
                // Integer and decimal fields fall back to 0 through GetValueOrDefault when ParseBy
                // gives no value, so a missing band bound reads as 0.
                Id = xml.Elements( "_ID" ).FirstValue( ).ParseBy<Int32>( Int32.TryParse ).GetValueOrDefault( );
                StateContractDetailId = xml.Elements( "_StContractDetailID" ).FirstValue( ).ParseBy<Int32>( Int32.TryParse ).GetValueOrDefault( );
                AgentType = xml.Elements( "_AgtType" ).FirstValue( );
                RateType = xml.Elements( "_RateType" ).FirstValue( );
                BeginningPremium = xml.Elements( "_BegPrem" ).FirstValue( ).ParseBy<Int32>( Int32.TryParse ).GetValueOrDefault( );
                EndingPremium = xml.Elements( "_EndPrem" ).FirstValue( ).ParseBy<Int32>( Int32.TryParse ).GetValueOrDefault( );
                // Decimal.TryParse is passed without an explicit culture, so the decimal separator
                // it accepts follows the current culture.
                CommissionRate = xml.Elements( "_ComRate" ).FirstValue( ).ParseBy<Decimal>( Decimal.TryParse ).GetValueOrDefault( );
            }
        }

        #region PUBLIC PROPERTIES

        [DataMember]
        public int Id { get; set; }
        /// <summary>
        /// JSON uses the abbreviated StContractDetailId, while DataContract serialization still
        /// writes StateContractDetailId.
        /// </summary>
        [DataMember]
        [JsonProperty("StContractDetailId")]
        public int StateContractDetailId { get; set; }
        [DataMember]
        [JsonProperty( "AgtType" )]
        public string AgentType { get; set; }
        [DataMember]
        public string RateType { get; set; }
        [DataMember]
        [JsonProperty("BegPrem")]
        public int BeginningPremium { get; set; }
        [DataMember]
        [JsonProperty( "EndPrem" )]
        public int EndingPremium { get; set; }
        [DataMember]
        [JsonProperty( "ComRate" )]
        public decimal CommissionRate { get; set; }
        #endregion PUBLIC PROPERTIES
    }

    public static class StateContractDetailCommissionExtensions
    {
        public static StateContractDetailCommission ParseXml( XElement xml )
        {
            if ( IsValidElement( xml ) )
            {
                return new StateContractDetailCommission( xml );
            }
            return null;
        }

        /// <summary>
        /// Case-insensitive on both the element name and the Type attribute.
        /// </summary>
        internal static bool IsValidElement( XElement xml )
        {
            return (
            string.Equals( xml.Name.LocalName, "ModelBase", StringComparison.OrdinalIgnoreCase )
            && string.Equals( xml.AttributeValue( "Type" ), "AgtStContractDetailDlCommission", StringComparison.OrdinalIgnoreCase )
            );
        }
    }
}
