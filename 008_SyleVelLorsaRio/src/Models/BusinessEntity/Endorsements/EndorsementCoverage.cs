/*
 * Models one vehicle coverage as a code, a limit and attribute flags, filled by Json.NET through
 * private setters. The list type collects coverages. The comparer treats two coverages as the same
 * when their Code and Limit match, and it ignores Attributes. This lets sets and Distinct calls
 * merge coverages that differ only in flags.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System;
    using System.Collections.ObjectModel;

    [JsonObject(MemberSerialization.OptIn)]
    public class EndorsementCoverage
    {
        #region Properties

        [JsonProperty]
        public string Code { get; private set; }

        [JsonProperty]
        public string Limit { get; private set; }

        [JsonProperty]
        public CoverageAttributesFlag Attributes { get; private set; }

        #endregion Properties

        [JsonConstructor]
        private EndorsementCoverage()
        {
            // Attributes starts at None, so a JSON object with no Attributes leaves it as None and
            // never as an unset value.
            Attributes = CoverageAttributesFlag.None;
        }
    }//End of Class EndorsementCoverage

    [JsonArray]
    public class EndorsementCoverageCollection : Collection<EndorsementCoverage>
    {
        /// <summary>
        /// Calls Add for each element in enumeration order, so every item goes through Collection's
        /// InsertItem path.
        /// </summary>
        public void AddRange(IEnumerable<EndorsementCoverage> collection)
        {
            foreach (EndorsementCoverage element in collection)
            {
                Add(element);
            }
        }

    }//End of Class EndorsementCoverageCollection

    public class EndorsementCoverageEqualityComparer : IEqualityComparer<EndorsementCoverage> 
    {
        #region Public Methods
        public Boolean Equals(EndorsementCoverage x, EndorsementCoverage y)
        {
            // Covers the case where both arguments are null, which counts as equal.
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            // Reached only when exactly one argument is null, which is never equal to a real
            // coverage.
            if ((x == null) || (y == null))
            {
                return false;
            }
            // The strings are compared by ordinal value, so "1000" and "1,000" are different
            // limits.
            var codeSame = (x.Code == y.Code);
            var limitSame = (x.Limit == y.Limit);

            if (codeSame && limitSame)
            {
                return true;
            }
            
            return false;
        }//End of Method Equals
        public int GetHashCode(EndorsementCoverage obj)
        {
            // Uses the same two fields as Equals, so equal coverages always hash alike. A null
            // field adds 0 to the XOR.
            return (obj.Code?.GetHashCode() ?? 0) ^ (obj.Limit?.GetHashCode() ?? 0);
        }
        #endregion Public Methods
    }//End of Class EndorsementCoverageEqualityComparer
}//End of Namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
