/*
 * Checks whether an XML element is a ModelBase element whose AltModelAssembly attribute names one
 * of two assemblies.
 */
using System.Xml.Linq;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Extentions.AccountInfoExtensions
{
    public static class AccountLoginExtensions
    {              
        public static bool IsValidElement(XElement xml)
        {
            // Both tests ignore case, and the element check compares only LocalName; because of
            // the && short-circuit, the attribute is read only after the name matches.
            return string.Equals(xml.Name.LocalName, "ModelBase", StringComparison.OrdinalIgnoreCase) &&
                (string.Equals(xml.Attribute("AltModelAssembly").Value, "GrandCentral",StringComparison.OrdinalIgnoreCase) ||
                 string.Equals(xml.Attribute("AltModelAssembly").Value, "GrandCentral2", StringComparison.OrdinalIgnoreCase));
        }
    }
}
