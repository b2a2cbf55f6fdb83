/*
 * A claim Person with an organization name. The XML constructor lets Person read the names and
 * birth date first, then adds OrganizationName from the same element. A null element leaves all of
 * them unset.
 */
using SyleVel.LorsaRio.Models.Extensions;
using System.Net.Http;
using System.Net.Http.Json;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace SyleVel.LorsaRio.Models.API.WCF.WCFProxyService.Claims.GetClaimsByPolicyNumber
{
    /// <summary>
    /// GetClaimsByPolicyNumber Insured
    /// </summary>
    public class Insured : Person
    {
        #region [Constructors]

        public Insured() : base() { }

        public Insured(XElement xml) : base(xml)
        {
            if (xml != null)
            {
                OrganizationName = xml.Elements("OrganizationName").FirstValue();
            }
        }

        #endregion [Constructors]

        #region [Properties]

        [DataMember]
        public string OrganizationName { get; set; }

        #endregion [Properties]
    }
}
