/*
 * A response that splits a policy's coverages into policy-level, vehicle-level and ancillary
 * lists, with a success flag and messages, all set through the base change tracking. Both
 * constructors create the three lists, so each starts empty rather than null.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Coverages
{
    public class GetAllCoveragesResponse : ChangeTrackingRoot, IBaseResponse
    {
        #region Private Members
        private bool _successful;
        private List<string> _messages = new List<string>();
        private List<Coverage> _policyLevelCoverages;
        private List<Coverage> _vehicleLevelCoverages;
        private List<Coverage> _ancillaryCoverages;

        #endregion Private Members

        #region Constructors

        public GetAllCoveragesResponse()
        {
            // The parameterless constructor does not chain to the other, so each must create the
            // lists itself; without these lines the list properties would start null.
            _policyLevelCoverages = new List<Coverage>();
            _vehicleLevelCoverages = new List<Coverage>();
            _ancillaryCoverages = new List<Coverage>();
        }

        public GetAllCoveragesResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
            _policyLevelCoverages = new List<Coverage>();
            _vehicleLevelCoverages = new List<Coverage>();
            _ancillaryCoverages = new List<Coverage>();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Represents whether or not the API call returned without error (whether it returned with payload or not)
        /// </summary>
        public bool Successful { get { return _successful; } set { Set(ref _successful, value, setAsDirty: true); } }

        /// <summary>
        /// Contains information about the response content
        /// </summary>
        public List<string> Messages { get { return _messages; } set { SetDirty(ref _messages, value); } }

        /// <summary>
        /// Unlike Successful, the list setters use SetDirty. Adding items through the getter
        /// changes the list without calling any setter.
        /// </summary>
        public List<Coverage> PolicyLevelCoverages { get { return _policyLevelCoverages; } set { SetDirty(ref _policyLevelCoverages, value); } }
        public List<Coverage> VehicleLevelCoverages { get { return _vehicleLevelCoverages; } set { SetDirty(ref _vehicleLevelCoverages, value); } }
        public List<Coverage> AncillaryCoverages { get { return _ancillaryCoverages; } set { SetDirty(ref _ancillaryCoverages, value); } }
        #endregion Properties
    }
}
