/*
 * A state contract detail record with rating, premium and commission-rate fields and a sequence of
 * StateContractDetailCommission rows. StateContractDetailExtensions.ParseXml accepts only a
 * ModelBase element whose Type attribute is AgtStContract and otherwise returns null. On success
 * it hands the element to the internal XML constructor, which chains to the parameterless one.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using SyleVel.Extensions;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace SyleVel.Models.Agency
{
    [DataContract( Namespace = "http://SyleVel.Models/Agency/" )]
    [Serializable]
    public class StateContractDetail
        : Root
    {
        public StateContractDetail( )
        {
        }

        internal StateContractDetail( XElement xml )
            : this( )
        {


        }

        /// <summary>
        /// Public, unlike the protected serialization constructors on the sibling models, so any
        /// code may call it directly.
        /// </summary>
        public StateContractDetail(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            :base(info, context)
        {

        }

        #region PUBLIC PROPERTIES

        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public int StateContractId { get; set; }
        [DataMember]
        public int UwYearId { get; set; }
        [DataMember]
        public string LobCode { get; set; }
        [DataMember]
        public string StateCode { get; set; }
        [DataMember]
        public int CompanyId { get; set; }
        [DataMember]
        public string RatingPlan { get; set; }
        [DataMember]
        public int MinimumPremium { get; set; }
        [DataMember]
        public decimal ProfitableCommissionRate { get; set; }
        [DataMember]
        public decimal RedlineCommissionRate { get; set; }
        [DataMember]
        public bool UseNewCommissionRates { get; set; }
        /// <summary>
        /// Typed as IEnumerable and not initialised by any constructor here, so it is null until
        /// assigned.
        /// </summary>
        [DataMember]
        public IEnumerable<StateContractDetailCommission> Commissions { get; set; }
        #endregion PUBLIC PROPERTIES
    }

    public static class StateContractDetailExtensions
    {
        public static StateContractDetail ParseXml( XElement xml )
        {
            if ( IsValidElement( xml ) )
            {
                return new StateContractDetail( xml );
            }
            return null;
        }

        /// <summary>
        /// Both comparisons ignore case. A null element throws on xml.Name rather than returning
        /// false.
        /// </summary>
        internal static bool IsValidElement( XElement xml )
        {
            return (
            string.Equals( xml.Name.LocalName, "ModelBase", StringComparison.OrdinalIgnoreCase )
            && string.Equals( xml.AttributeValue( "Type" ), "AgtStContract", StringComparison.OrdinalIgnoreCase )
            );
        }
    }
}
