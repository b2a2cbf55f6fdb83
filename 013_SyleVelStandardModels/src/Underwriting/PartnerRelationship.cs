/*
 * Holds a partner relationship's numeric id and name as a change-tracked model. Each setter passes
 * its backing field, the new value and its own property name to the inherited Set helper instead
 * of assigning directly, and both constructors only forward to the matching base constructors.
 */
using Newtonsoft.Json;
using SyleVel.Extensions;
using System;
using System.Data.Common;
using SyleVel.Standard.Models.VendorData;

namespace SyleVel.Standard.Models.Underwriting
{
    [Serializable]
    public class PartnerRelationship : ChangeTrackingRoot
    {
        #region Property Members
        int _relationshipId;
        string _relationshipName;
        #endregion Property Members

        #region Constructors
        public PartnerRelationship() : base()
        {
        }

        /// <summary>
        /// Both flags go unchanged to the base constructor, and this class adds no handling of its
        /// own for them.
        /// </summary>
        public PartnerRelationship(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }
        #endregion Constructors

        #region Properties
        public int RelationshipId
        {
            get { return _relationshipId; }
            set => Set(ref _relationshipId, value, true, nameof(RelationshipId));
        }

        public string RelationshipName
        {
            get { return _relationshipName; }
            set => Set(ref _relationshipName, value, true, nameof(RelationshipName));
        }

        #endregion Properties
    }
}
