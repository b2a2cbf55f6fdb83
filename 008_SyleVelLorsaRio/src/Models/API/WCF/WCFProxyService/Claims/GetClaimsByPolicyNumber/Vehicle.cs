/*
 * Vehicle parsed from the exposure element's Vechicle-prefixed children, with a display FullName
 * built from year, make and model.
 */
using SyleVel.LorsaRio.Models.Extensions;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace SyleVel.LorsaRio.Models.API.WCF.WCFProxyService.Claims.GetClaimsByPolicyNumber
{
    /// <summary>
    /// GetClaimsByPolicyNumber Vehicle
    /// </summary>
    public class Vehicle : Root
    {
		#region [Constructors]

        public Vehicle() : base() { }

        public Vehicle(XElement xml) : this()
        {
            if (xml != null)
            {
                Year = xml.Elements("VechicleYear").FirstValue().ParseBy<int>(int.TryParse);
                Make = xml.Elements("VechicleMake").FirstValue();
                Model = xml.Elements("VechicleModel").FirstValue();
                Style = xml.Elements("VechicleStyle").FirstValue();
                VIN = xml.Elements("VechicleVIN").FirstValue();
            }
        }

        #endregion [Constructors]
		#region [Properties]

        [DataMember]
        public int? Year { get; set; }

        [DataMember]
        public string Make { get; set; }

        [DataMember]
        public string Model { get; set; }

        [DataMember]
        public string Style { get; set; }

        [DataMember]
        public string VIN { get; set; }

        /// <summary>
        /// Years under 100 are padded to two digits, so 7 shows as "07", while 2019 stays "2019".
        /// With no year the string starts with a space, and it is not trimmed, so a null Make
        /// leaves two spaces between year and model.
        /// </summary>
        public string FullName => $"{(Year.HasValue ? Year.Value.ToString(Year.Value < 100 ? "00" : "####") : string.Empty)} {Make} {Model}";

        #endregion [Properties]
	}
}
