/*
 * Returns three string identifiers for a roadside customer, RequestID, CallIDX and POPaymentIDX,
 * together with a success flag and messages. Only the parameterless constructor exists, so the
 * identifiers start null.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.RoadsideAssistance.Response
{
    public class CustomerResponse: ChangeTrackingRoot, IBaseResponse
    {
        #region Variables
        private bool _successful;
        private string _requestID;
        private string _callIDX;
        private string _pOPaymentIDX;

        private List<string> _messages = new List<string>();

        #endregion Variables

        #region Constructors
        public CustomerResponse() : base() { }

        #endregion Constructors

        #region Properties
        public bool Successful { get => _successful; set => Set(ref _successful, value); }
        public List<string> Messages { get => _messages; set => SetDirty(ref _messages, value); }


        /// <summary>
        /// Unlike Successful, which uses Set, these three identifier strings are stored through
        /// SetDirty.
        /// </summary>
        public string RequestID { get => _requestID; set => SetDirty(ref _requestID, value); }
        public string CallIDX { get => _callIDX; set => SetDirty(ref _callIDX, value); }
        public string POPaymentIDX { get => _pOPaymentIDX; set => SetDirty(ref _pOPaymentIDX, value); }

		#endregion Properties
	}
}
