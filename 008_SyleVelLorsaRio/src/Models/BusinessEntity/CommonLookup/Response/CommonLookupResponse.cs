using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Response;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Response
{
    /// <summary>
    /// Tracked wrapper around CommonLookupInfo.
    /// </summary>
    public class CommonLookupResponse : ChangeTrackingRoot, IBaseResponse
    {
        #region Private Members
        private bool _successful;
        private List<string> _messages = new List<string>();
        private CommonLookupInfo _commonLookupInfo;

        #endregion Private Members

        #region Constructors

        public CommonLookupResponse()
        {
        }

        /// <summary>
        /// Tracking flags are forwarded to the base. No payload is created, so CommonLookupInfo
        /// starts as null.
        /// </summary>
        public CommonLookupResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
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
        /// Replacing the info object is tracked. Changes made inside the existing object are not.
        /// </summary>
        public CommonLookupInfo CommonLookupInfo { get { return _commonLookupInfo; } set { Set(ref _commonLookupInfo, value, setAsDirty: true); } }

        #endregion Properties
    }
}
