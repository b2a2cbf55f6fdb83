/*
 * Holds the outcome of rule evaluation as a list of rule results. It can be built from a sequence
 * or extended in bulk.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    [JsonArray]
    public class EvaluatedRuleCollection : Collection<EvaluatedRuleInfo>
    {
        #region Public Methods
        public EvaluatedRuleCollection()
        { }

        /// <summary>
        /// ToList copies the sequence, so the collection owns its list. A null argument throws from
        /// ToList.
        /// </summary>
        public EvaluatedRuleCollection(IEnumerable<EvaluatedRuleInfo> collection)
            : base(collection.ToList())
        { }

        public void AddRange(IEnumerable<EvaluatedRuleInfo> collection)
        {
            // Checks for null before enumerating, so a null argument gives ArgumentNullException
            // rather than a failure inside the loop.
            if(collection == null)
            {
                throw new ArgumentNullException("collection");
            }

            foreach (var element in collection)
            {
                Add(element);
            }
        }
        #endregion Public Methods
    }//End of Class EvaluatedRuleCollection
}
