/*
 * Builds an Agent from an XML element only when the element is named ModelBase and carries a Type
 * attribute of Agents, both compared ignoring case; any other element gives null.
 */
using System;
using System.Xml.Linq;
using SyleVel.Extensions;

namespace SyleVel.Models.Agency
{
    /// <summary>
    ///     Provides extension methods for an <see cref="Agent" />
    /// </summary>
    public static class AgentExtensions
    {
        public static Agent ParseXml(XElement xml)
        {
            if (IsValidElement(xml))
                return new Agent(xml);

            return null;
        }

        internal static bool IsValidElement(this XElement xml)
        {
            return string.Equals(xml.Name.LocalName, "ModelBase", StringComparison.OrdinalIgnoreCase)
                   && string.Equals(xml.AttributeValue("Type"), "Agents", StringComparison.OrdinalIgnoreCase);
        }
    }
}
