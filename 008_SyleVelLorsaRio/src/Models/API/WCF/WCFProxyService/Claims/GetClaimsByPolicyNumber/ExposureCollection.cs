/*
 * Collection of Exposure objects, built empty, around an existing list, or from XML elements.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Xml.Linq;

namespace SyleVel.LorsaRio.Models.API.WCF.WCFProxyService.Claims.GetClaimsByPolicyNumber
{
    /// <summary>
    /// GetClaimsByPolicyNumber ExposureCollection
    /// </summary>
    public class ExposureCollection : System.Collections.ObjectModel.Collection<Exposure>
    {
        #region [Constructor]

        public ExposureCollection() : base() { }

        public ExposureCollection(IList<Exposure> list) : base(list) { }

        /// <summary>
        /// Each element becomes an Exposure and the results are gathered into a new list; a null
        /// element yields an Exposure with default fields.
        /// </summary>
        public ExposureCollection(IEnumerable<XElement> elements) : this(elements.Select(e => new Exposure(e)).ToList()) { }

        #endregion [Constructor]
    }
}
