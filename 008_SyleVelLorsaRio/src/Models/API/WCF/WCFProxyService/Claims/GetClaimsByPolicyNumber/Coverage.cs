/*
 * Maps a coverage XML element to three string fields, each read with FirstValue from its named
 * child element; a null element leaves all three null.
 */
using System.Runtime.Serialization;
using System.Xml.Linq;
using SyleVel.LorsaRio.Models.Extensions;

namespace SyleVel.LorsaRio.Models.API.WCF.WCFProxyService.Claims.GetClaimsByPolicyNumber
{
    public class Coverage : Root
    {
        #region Constructor

        public Coverage()
        {
        }

        public Coverage(XElement xml): this()
        {
            if (xml != null)
            {
                // Name is read from the child named Coverage, not from one named Name.
                Name = xml.Elements("Coverage").FirstValue();
                SubCoverage = xml.Elements("SubCoverage").FirstValue();
                HighLevelCoverage = xml.Elements("HighLevelCoverage").FirstValue();
            }
        }

        #endregion

        #region Properties

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string SubCoverage { get; set; }

        [DataMember]
        public string HighLevelCoverage { get; set; }

        #endregion
    }
}
