/*
 * Person parsed from XML: names and birth date, plus a FullName assembled from the parts.
 */
using SyleVel.LorsaRio.Models.Extensions;
using System;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace SyleVel.LorsaRio.Models.API.WCF.WCFProxyService.Claims.GetClaimsByPolicyNumber
{
    /// <summary>
    /// GetClaimsByPolicyNumber Person
    /// </summary>
    public class Person : Root
    {
        #region [Constructors]

        public Person() : base() { }

        public Person(XElement xml) : this()
        {
            if (xml != null)
            {
                // The birth date is read from a child element named DOB and parsed with
                // DateTime.TryParse through ParseBy.
                DateOfBirth = xml.Elements("DOB").FirstValue().ParseBy<DateTime>(DateTime.TryParse);
                Suffix = xml.Elements("Suffix").FirstValue();
                MiddleName = xml.Elements("MiddleName").FirstValue();
                LastName = xml.Elements("LastName").FirstValue();
                FirstName = xml.Elements("FirstName").FirstValue();
            }
        }

        #endregion [Constructors]

        #region [Properties]

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string MiddleName { get; set; }

        [DataMember]
        public string Suffix { get; set; }

        /// <summary>
        /// Middle name and suffix get a leading space only when non-empty, and Trim drops edge
        /// spaces. First A, middle B, last C, suffix D gives "A B C D"; without middle or suffix it
        /// gives "A C"; all parts null give an empty string. It is not a DataMember and is
        /// recomputed on each read.
        /// </summary>
        public string FullName => $"{FirstName}{(string.IsNullOrEmpty(MiddleName) ? "" : " " + MiddleName)} {LastName}{(string.IsNullOrEmpty(Suffix) ? "" : " " + Suffix)}".Trim();

        [DataMember]
        public DateTime? DateOfBirth { get; set; }

        #endregion [Properties]
    }
}
