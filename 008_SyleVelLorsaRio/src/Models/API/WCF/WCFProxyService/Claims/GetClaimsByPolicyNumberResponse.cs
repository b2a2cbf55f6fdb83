/*
 * Holds the claims returned for a policy as a Collection of Claim. It is built either from a ready
 * list, which the base collection wraps, or from XML elements, each turned into a Claim and
 * materialized with ToList before wrapping.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;
using SyleVel.LorsaRio.Models.API.WCF.WCFProxyService.Claims.GetClaimsByPolicyNumber;

namespace SyleVel.LorsaRio.Models.API.WCF.WCFProxyService.Claims
{
    public class GetClaimsByPolicyNumberResponse : Collection<GetClaimsByPolicyNumber.Claim>
    {
        #region Constructor

        public GetClaimsByPolicyNumberResponse()
        {
        }

        public GetClaimsByPolicyNumberResponse(IList<GetClaimsByPolicyNumber.Claim> list)
            : base(list)
        {
        }

        public GetClaimsByPolicyNumberResponse(IEnumerable<XElement> elements): this(elements.Select(e => new GetClaimsByPolicyNumber.Claim(e)).ToList())
        {
        }

        #endregion
    }
}
