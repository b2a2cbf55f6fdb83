using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace SyleVel.Extensions
{
    public static class XmlExtensions
    {
        /// <summary>
        /// Gets the first element's value.
        /// </summary>
        /// <param name="source">The XElement collection to search.</param>
        /// <returns></returns>
        public static string FirstValue(this IEnumerable<XElement> source)
        {
            if (source == null)
                return null;

            // Only the first element is read, so a lazy query is not enumerated any further.
            using (IEnumerator<XElement> enumerator = source.GetEnumerator())
                return (enumerator.MoveNext()) ? enumerator.Current.Value : null;
        }

        /// <summary>
        /// Sets the first element's value.
        /// </summary>
        /// <param name="source">The XElement collection to search.</param>
        /// <param name="newValue">The new value.</param>
        public static void FirstValue(this IEnumerable<XElement> source, string newValue)
        {
            if (source == null)
                return;

            using (IEnumerator<XElement> enumerator = source.GetEnumerator())
                if (enumerator.MoveNext())
                    enumerator.Current.Value = newValue;
        }

        /// <summary>
        /// Gets the value of the first XElement's XAttribute.
        /// </summary>
        /// <param name="source">The XElement collection to search.</param>
        /// <param name="name">The name of the attribute to retrieve.</param>
        /// <returns></returns>
        public static string FirstAttributeValue(this IEnumerable<XElement> source, XName name)
        {
            if (source == null)
                return null;

            using (IEnumerator<XElement> enumerator = source.GetEnumerator())
                return (enumerator.MoveNext()) ? (string)enumerator.Current.Attribute(name) : null;
        }

        /// <summary>
        /// Sets the value of the first XElement's XAttribute.
        /// </summary>
        /// <param name="source">The XElement collection to search.</param>
        /// <param name="name">The name of the attribute to set.</param>
        /// <param name="newValue">The new attribute value.</param>
        public static void FirstAttributeValue(this IEnumerable<XElement> source, XName name, string newValue)
        {
            if (source == null)
                return;

            using (IEnumerator<XElement> enumerator = source.GetEnumerator())
                if (enumerator.MoveNext())
                    enumerator.Current.SetAttributeValue(name, newValue);
        }

        /// <summary>
        /// Gets an element's XAttribute value.
        /// </summary>
        /// <param name="source">The XElement from which to search.</param>
        /// <param name="name">The name of the attribute to retrieve.</param>
        /// <returns></returns>
        public static string AttributeValue(this XElement source, XName name)
        {
            return (source != null) ? (string)source.Attribute(name) : null;
        }

        /// <summary>
        /// Sets an element's XAttribute value.
        /// </summary>
        /// <param name="source">The XElement for which to set the attribute value.</param>
        /// <param name="name">The name of the attribute to set.</param>
        /// <param name="newValue">The new attribute value.</param>
        public static void AttributeValue(this XElement source, XName name, string newValue)
        {
            if (source == null)
                return;

            // As with SetAttributeValue elsewhere, null removes the attribute and a missing one is
            // created.
            source.SetAttributeValue(name, newValue);
        }
    }
}
