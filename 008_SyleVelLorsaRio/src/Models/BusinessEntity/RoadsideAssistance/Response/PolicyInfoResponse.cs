/*
 * Returns policy identifiers for roadside assistance: the integers PolicyId and UserId, the
 * strings PolicyNumber and RequestId, and the success flag and messages. Every property except
 * Messages is stored through Set. There is only the parameterless constructor and no initialisers
 * for these values, so the ids start at zero and the strings at null. A zero id therefore cannot
 * be told apart from an unset one.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.RoadsideAssistance.Response
{
    public class PolicyInfoResponse : ChangeTrackingRoot, IBaseResponse
    {
        #region Variables
        private bool _successful;
        private int _policyId;
        private int _userId;
        private string _policyNumber;
        private string _requestId;
        private PolicyInfoResponse _policyInfoResponse;

        private List<string> _messages = new List<string>();
        #endregion Variables

        #region Constructors
        public PolicyInfoResponse() : base() { }

        #endregion Constructors

        #region Properties
        public bool Successful { get => _successful; set => Set(ref _successful, value); }
        public List<string> Messages { get => _messages; set => SetDirty(ref _messages, value); }
        public int PolicyId { get => _policyId; set => Set(ref _policyId, value); }
        public int UserId { get => _userId; set => Set(ref _userId, value); }
        public string PolicyNumber { get => _policyNumber; set => Set(ref _policyNumber, value); }
        public string RequestId { get => _requestId; set => Set(ref _requestId, value); }
		#endregion Properties
	}
}
