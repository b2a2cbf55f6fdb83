/*
 * Reports the state of a roadside call: a service status string, the CallIDX it refers to, an
 * NsdEta and a Provider, with the success flag and messages. Eta and Provider are created at
 * declaration, so a caller can read their members without a null check unless someone assigns
 * null. ServiceStatus goes through Set, while CallIDX and the object members go through SetDirty.
 */
using SyleVel.LorsaRio.ExternalServices.RoadsideAssistance;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.RoadsideAssistance.Response
{
    public class StatusResponse : ChangeTrackingRoot, IBaseResponse
	{
		#region Variables
		private bool _successful;
		private string _serviceStatus;
		private string _callIDX;
		private List<string> _messages = new List<string>();
		private NsdEta _eta = new NsdEta();
		private Provider _provider = new Provider();
        #endregion Variables

        #region Constructors
        public StatusResponse() : base() { }
        #endregion Constructors

        #region Properties
        public bool Successful { get => _successful; set => Set(ref _successful, value); }
		public List<string> Messages { get => _messages; set => SetDirty(ref _messages, value); }
		public string ServiceStatus { get => _serviceStatus; set => Set(ref _serviceStatus, value); }
		public string CallIDX { get => _callIDX; set => SetDirty(ref _callIDX, value); }
		public NsdEta Eta { get => _eta; set => SetDirty(ref _eta, value); }
		public Provider Provider { get => _provider; set => SetDirty(ref _provider, value); }
		#endregion Properties
	}
}
